using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuScript : MonoBehaviour
{

    public Sprite Stars0;
    public Sprite Stars1;
    public Sprite Stars2;
    public Sprite Stars3;

    public GameObject[] LevelSelects;

    // Level N is scene N; the menu is scene 0.
    public void GoToLevel(int level)
    {
        SceneManager.LoadScene(level);
    }

    public void OpenLevelSelect(int modeIndex)
    {
        LevelSelects[modeIndex].SetActive(true);
    }
}

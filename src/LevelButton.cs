/*
 * Sets up a level-select button at start: its click sends AssignedLevel to the manager's
 * GoToLevel, and saved PlayerPrefs progress decides whether it is unlocked. An unlocked button
 * shows its number and a star sprite from the manager matching the level's saved stars; a locked
 * one is disabled and hides both.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class LevelButton : MonoBehaviour
{

    public int AssignedLevel;
    public int StarsEarned;

    public Text Number;

    public MainMenuScript Manager;

    public Image StarsEarnedImage;
    
    private Button _button;
    
   
    // Start is called before the first frame update
    void Start()
    {
        // Must be set before OpenLevel, which uses _button.
        _button = GetComponent<Button>();
        _button.onClick.AddListener(TaskOnClick);

        OpenLevel();
    }

    void TaskOnClick()
    {
       Manager.GoToLevel(AssignedLevel);
    }

    private void OpenLevel()
    {

        // Example: with LevelsCleared 2, levels 1 to 3 open and level 4 stays locked; a missing
        // key reads as 0, so level 1 opens on a fresh save.
        if (PlayerPrefs.GetInt("LevelsCleared")>=AssignedLevel-1)
        {

            
            _button.interactable = true;
           Number.text = AssignedLevel.ToString();
            

                // A stored count outside 0 to 3 matches no check and keeps the image's existing
                // sprite.
                if (PlayerPrefs.GetInt("Level_Stars_" + AssignedLevel) == 0)
            {
                    StarsEarnedImage.sprite = Manager.Stars0;
            }
                if (PlayerPrefs.GetInt("Level_Stars_" + AssignedLevel) == 1)
                {
                    StarsEarnedImage.sprite = Manager.Stars1;
                }
                if (PlayerPrefs.GetInt("Level_Stars_" + AssignedLevel) == 2)
                {
                    StarsEarnedImage.sprite = Manager.Stars2;
                }
                if (PlayerPrefs.GetInt("Level_Stars_" + AssignedLevel) == 3)
                {
                    StarsEarnedImage.sprite = Manager.Stars3;
                }

                
        }

        else
        {
            _button.interactable = false;
            Number.gameObject.SetActive(false);
            StarsEarnedImage.gameObject.SetActive(false);
        }


    }

    // Update is called once per frame
    void Update()
    {

    }


}

/*
 * Gates a mode button on the saved total of stars: at or above StarsRequired it is enabled and the
 * requirement text hidden, otherwise disabled with the required number shown. Clicking opens the
 * manager's level select for modeIndex.
 */
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(Button))]
public class ModeButton : MonoBehaviour
{

    public int StarsRequired;

    public int modeIndex;

    public MainMenuScript Manager;
    
    private Button _button;

    public Text StarsRequiredText;

    // Start is called before the first frame update
    void Start()
    {
        _button = GetComponent<Button>();
        _button.onClick.AddListener(TaskOnClick);

        OpenMode();
    }

    void TaskOnClick()
    {
        Manager.OpenLevelSelect(modeIndex);
    }

    public void OpenMode()
    {

        if (PlayerPrefs.GetInt("Stars") >= StarsRequired)
        {

            _button.interactable = true;
        StarsRequiredText.gameObject.SetActive(false);
        }

        else
        {
            _button.interactable = false;

            StarsRequiredText.text = StarsRequired.ToString();

        }


    }

    // Update is called once per frame
    void Update()
    {

       // Rechecks every frame, so a change in the saved star total unlocks the button without
       // reloading.
       OpenMode();

    }
}

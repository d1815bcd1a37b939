/*
 * One row of the controls menu. Clicking its button asks the owning MainMenuControls to remap this
 * row's action, and the ignore flags decide in which controller mode the row is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class MainMenuControlsUnit : MonoBehaviour
{
    public bool neverInteractible = false;
    public bool ignoreInKeyboard = false;
    public bool ignoreInGamepad = false;

    public MainMenuControls mainMenuControls;
    public InputMaster.InputActions action;
    public Button button;


    public TMP_Text controlButtonText;


    void Start()
    {
        button.onClick.AddListener(OnButtonClicked);
    }

    void OnButtonClicked()
    {
        mainMenuControls.StartRemap(action);
    }
    void Update()
    {
        // Checked every frame, so a neverInteractible row stays disabled with black text even if
        // something re-enables its button.
        if (neverInteractible)
        {
            button.interactable = false;
            controlButtonText.color = new Color(0, 0, 0);
        }
    }
}

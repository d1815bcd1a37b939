/*
 * Settings menu panel whose OnShow gives focus to firstButton so navigation has a starting point.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenuSettings : MonoBehaviour
{
    public Button firstButton;



    void Start()
    {

    }

    void Update()
    {

    }

    public void OnShow()
    {
        firstButton.Select();
    }
}

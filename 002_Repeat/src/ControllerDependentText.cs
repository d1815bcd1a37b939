/*
 * Shows the text mapped to the current controller type. It updates whenever InputMaster reports a
 * controller change. Start subscribes and applies the current type at once; OnDestroy
 * unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class ControllerDependentText : MonoBehaviour
{

    public List<ControllerTypeToText> settings = new List<ControllerTypeToText>
    {
        new ControllerTypeToText{ type = ControllerType.keyboard, text = "keyboard text" },
        new ControllerTypeToText{ type = ControllerType.xbox, text = "xbox text" },
        new ControllerTypeToText{ type = ControllerType.playstation, text = "playstation text" },
        new ControllerTypeToText{ type = ControllerType.nintendo, text = "nintendo text" }
    };

    ControllerType currentControllerType;
    public TMP_Text text;
    // Start is called before the first frame update
    void Start()
    {
        if (text == null)
        {
            text = GetComponent<TMP_Text>();
        }
        InputMaster.OnControllerChange.AddListener(ControllerChanged);
        ControllerChanged();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnDestroy()
    {
        InputMaster.OnControllerChange.RemoveListener(ControllerChanged);
    }

    void ControllerChanged()
    {
        currentControllerType = InputMaster.currentControllerType;
        // Every matching entry is applied, so with duplicates the last one wins. With no match,
        // the text keeps its previous value.
        foreach (var help in settings)
        {
            if (help.type == currentControllerType)
            {
                text.text = help.text;
            }
        }
    }
}

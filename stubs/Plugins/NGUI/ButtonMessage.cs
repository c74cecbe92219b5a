// Stand-in for the NGUI plug-in: the button component that a view wires to a method of a target (the method gets the clicked object).
using UnityEngine;

/// <summary>
/// On a click, calls functionName on the target's behaviours with the clicked object, as a view
/// wires a tab to its window's method (e.g. StoreWindowUI.ChooseButton).
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;

    public string functionName;

    void OnClick()
    {
        if (target != null && !string.IsNullOrEmpty(functionName))
            target.SendMessage(functionName, gameObject);
    }
}

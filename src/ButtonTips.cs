/*
 * Shows the "Tip" child while this object is pressed and hides it on release; SetTips writes text
 * into the label_content label, which Awake caches together with Tip.
 */
using UnityEngine;
using FensaVel.UI;


public class ButtonTips : MonoBehaviour{

    GameObject Tip;
    UILabel tips;


    void Awake()
    {
        LoadContent();
    }

    private void LoadContent()
    {
        Tip = MMUIHelper.FindDeepChild(gameObject, "Tip").gameObject;
        tips = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content");
    }

    public void SetTips(string tip)
    {
        tips.text = tip;
    }
    private void OnPress(bool isPress)
    {
        if (isPress) Tip.SetActive(true);
        else Tip.SetActive(false);
    }
}

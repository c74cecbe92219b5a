/*
 * Drives one day button of the seven-day activity. SetButton switches between two button sprites
 * and then refreshes the lock overlay and the new-reward marker. Both refreshes compare ButtonDay,
 * which the caller sets beforehand, with state read from HappySevenDayManager.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

public class SevenDayButtonHelper : MonoBehaviour
{

    public int ButtonDay { get; set; }
    /// <summary>
    /// Public, but Awake overwrites it with the child found by name, so any inspector value here is
    /// replaced.
    /// </summary>
    public GameObject haveNew;
    public GameObject lock1;
    void Awake()
    {
        LoadContent();
    }

    private void LoadContent()
    {
        haveNew = MMUIHelper.FindDeepChild(gameObject, "haveNew").gameObject;
        lock1 = MMUIHelper.FindDeepChild(gameObject, "lock1").gameObject;
    }
    void Start()
    {

    }

    void Update()
    {

    }

    public void SetButton(bool isActive)
    {
        if (isActive == false)
        {
            GetComponent<UISprite>().spriteName = "4.6_button_1";
            // normalSprite is set together with spriteName so that UIButton's own state changes
            // restore the chosen sprite rather than the previous one.
            GetComponent<UIButton>().normalSprite = "4.6_button_1";
        }
        else
        {
            GetComponent<UISprite>().spriteName = "4.6_button_2";
            GetComponent<UIButton>().normalSprite = "4.6_button_2";
        }
            
        RefreshNew();
        RefreshLock();
    }

    public void RefreshLock()
    {
        // The button unlocks once the manager's OpenDay reaches this button's day; for example,
        // OpenDay 3 unlocks ButtonDay 1 to 3 and leaves day 4 locked.
        if ((int)Singleton<HappySevenDayManager>.Instance.OpenDay >= ButtonDay)
        {
            lock1.gameObject.SetActive(false);
        }
        else
        {
            lock1.SetActive(true);
        }
    }

    public void RefreshNew()
    {
        // When either closed flag is set, the marker is hidden without searching the activity
        // list.
        if (Singleton<HappySevenDayManager>.Instance.IsActivityClose == true || Singleton<HappySevenDayManager>.Instance.IsSevenDayClose == true)
        {
            haveNew.SetActive(false);
            return;
        }
        HappySevenActivityInfo info = Singleton<HappySevenDayManager>.Instance.AllHappySevenActivityInfo.Find((t) =>
        {
            // The marker shows if at least one activity for this day is completed, not yet
            // received, and on a day that is already open.
            return t.OpenDay == ButtonDay && t.IsCompleted == true && t.IsReceived == false && t.OpenDay <= (int)Singleton<HappySevenDayManager>.Instance.OpenDay;
        });
        if (info != null)
        {
            haveNew.SetActive(true);
        }
        else
        {
            haveNew.SetActive(false);
        }
    }
}

/*
 * Chest button exposed to Lua. On RefreshUI it finds the first chest task that is completed but
 * not yet received. If one exists, it switches sprites and sends that task to the server on click.
 * Otherwise it shows the other sprite and removes the click handler.
 */
using UnityEngine;
using XLua;
using IxdeZo.Data;

[LuaCallCSharp]
public class btnChestUI : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void RefreshUI()
    {
        var chest = EDTaskManager.Instance.CurrentChestTaskList.Find(t => t.IsCompleted && !t.IsReceived);
        if (chest != null)
        {
            GetComponent<UISprite>().spriteName = "4.1_button_3_2";
            GetComponent<UIButton>().normalSprite = "4.1_button_3_2";
            UIEventListener.Get(gameObject).onClick = (go) =>
            {
                EDTaskManager.Instance.ReceiveTaskForServer(chest);
            };
        }
        else
        {
            GetComponent<UISprite>().spriteName = "4.1_button_3_1";
            GetComponent<UIButton>().normalSprite = "4.1_button_3_1";
            UIEventListener.Get(gameObject).onClick = null;
        }
    }
}

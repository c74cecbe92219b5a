/*
 * One cell of an emotion picker: Init stores the EmotionBaseInfo and puts a copy of its emotion
 * prefab under this object at 1.5 scale, and a click casts a ChooseEmotion event carrying the
 * emotion's EmoText through MessageManager, so Init must run before a click.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;
using IxdeZo.UI;

public class chatRoomEmotionPrefebCtrl : MonoBehaviour
{
	public EmotionBaseInfo baseInfo;

	private void Awake()
	{
		UIEventListener.Get (this.gameObject).onClick = ChooseEmotion;
	}

	private void Start () 
	{
	}
	
	private void Update () 
	{
	}

	public void Init(EmotionBaseInfo key)
	{
        baseInfo = key;
		GameObject obj = GameObject.Instantiate(Singleton<ChatRoomDataManager>.Instance.GetEmotion(key.PrefebName)) as GameObject;
		obj.transform.parent = this.transform;
		obj.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        obj.transform.localPosition = new Vector3(0, -28.5f, 0);
	}

	public void ChooseEmotion(GameObject btn)
	{
		Singleton<MessageManager>.Instance.CastEvent("Data",1, baseInfo.EmoText, "ChooseEmotion");
	}
}

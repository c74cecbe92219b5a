/*
 * Shows the pet store page: a pet coin count and a grid of PetStoreItemUI entries built from
 * PetStoreManager. Awake finds the widgets, wires the back button and subscribes to "Data"
 * messages, and OnDestroy unsubscribes. RefreshUI rebuilds the grid and the label, and
 * "ItemChange" messages only update the coin label.
 */
using UnityEngine;
using System.Collections;
using com.alriro.lib.core;
using System;
using FensaVel.UI;
using IxdeZo.Data;

/// <summary>
/// Pet store page UI.
/// </summary>
public class PetStorePageUI : MonoBehaviour {
	
	private GameObject btn_back;
	
	private UILabel label_petCoin;
	
	private GameObject btn_petCoin;
	
	private Transform content;

	
	public GameObject StoreItem;
	
	/// <summary>
	/// register message item change
	/// </summary>
	/// <param name="type">Type.</param>
	public void Register(string type)
	{
		Singleton<MessageManager>.Instance.AddListener (new MessageDelegate (EventHandler), type);
	}
	
	public void Obsolete()
	{
		
	}
	
	/// <summary>
	/// Event Handler for item change
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="hash">Hash.</param>
	public void EventHandler(string key, System.Collections.Hashtable hash)
	{
		// Messages arriving while the page is inactive are ignored.
		if (gameObject.activeSelf) {
			if (key == "ItemChange") {
				RefreshLabel();
			}
		}
	}
	
	void Awake(){
		
		LoadContent();
		
		// Unlike the drawing page, back always returns to CastleWindow.
		UIEventListener.Get(btn_back).onClick = delegate(GameObject go) {
			Singleton<MMUIManager>.Instance.CloseWindow("StoreWindow");
			Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
		};
		
		Register("Data");
	}
	
	void OnDestroy(){
		Singleton<MessageManager>.Instance.RemoveListener (new MessageDelegate (EventHandler), "Data");
	}
	
	
	void LoadContent(){
		btn_back = MMUIHelper.FindDeepChild(gameObject,"btn_back").gameObject;
		label_petCoin = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_petCoin");
		content = MMUIHelper.FindDeepChild(gameObject,"content");
	}
	
	public void RefreshUI(){		
		GenerateItems();
		RefreshLabel();
	}
	
	public void RefreshLabel(){
		// Shows the count of item 22.
		label_petCoin.text = ItemManager.Instance.GetItemNumById(22).ToString();
	}
	
	
	public void GenerateItems(){
		// Old entries are destroyed and the scroll view reset before rebuilding, so a refresh
		// starts from the top with no duplicates.
		MMUIHelper.DestroyAllChildren(content);
		content.GetComponent<UIScrollView> ().ResetPosition ();
		for (int i=0; i<PetStoreManager.Instance.PetStoreItemList.Count; i++) {
			
			Vector3 faPosition = new Vector3(-230,97,0);
			GameObject itemUI = GameObject.Instantiate(StoreItem) as GameObject;
			itemUI.transform.parent =  content;
			itemUI.transform.localScale = Vector3.one;
			// Entries fill two rows column by column. Example: i = 3 gives i/2 = 1 and i%2 = 1, so
			// the position is (-230 + 220, 97 - 315) = (-10, -218).
			itemUI.transform.localPosition =faPosition + new Vector3(220*(i/2),-315*(i % 2),0);
			
			// PetStoreItemList is read with keys 1..Count, so the entry at grid index i is key
			// i+1.
			itemUI.GetComponent<PetStoreItemUI> ().SetStoreItem( PetStoreManager.Instance.PetStoreItemList[i+1]);

		}
	}

	
}

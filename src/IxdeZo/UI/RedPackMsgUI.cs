/*
 * Shows and handles the red-pack message inside a chat row. Awake caches the info label and makes
 * the whole object clickable; Init stores the line and writes a text built from RedPackTotal and
 * the pack size. A click asks ChatRoomDataManager to open the pack by the stored RedPackID, so
 * Init has to run before a click.
 */
using IxdeZo.Data;
using FensaVel.UI;
using FensaVel;
using UnityEngine;

namespace IxdeZo.UI
{
    public class RedPackMsgUI : MonoBehaviour
    {
        private UILabel content;

        public ChatLineData thisdata;

        private void Awake()
        {
            this.LoadContent();
            UIEventListener.Get(this.gameObject).onClick = TryOpenPack;
        }
        public void LoadContent()
        {
            this.content = MMUIHelper.FindDeepChild(gameObject, "infolabel").gameObject.GetComponent<UILabel>();
        }

        public void TryOpenPack( UnityEngine.GameObject btn )
        {
            Singleton<ChatRoomDataManager>.Instance.OpenRedPack( this.thisdata.RedPackID );
        }

        public void Init( ChatLineData data )
        {
            this.thisdata = data;
            int totalNum = data.RedPackTotal;
            string typeName = string.Empty;
            // A pack type outside the three sizes leaves the size word empty.
            switch ( data.RedPackType )
            {
                case RedPackTypeEnum.large:
                    typeName = "大";
                    break;
                case RedPackTypeEnum.middle:
                    typeName = "中";
                    break;
                case RedPackTypeEnum.small:
                    typeName = "小";
                    break;
            }
            this.content.text = "发出" + totalNum.ToString()+"钻石的"+typeName+ "红包";
        }
    }
}

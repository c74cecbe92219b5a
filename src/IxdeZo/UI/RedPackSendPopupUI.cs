/*
 * Lets the player send a red pack in the current chat room. Three columns offer small, middle and
 * large packs whose diamond cost, share count and VIP need come from UniData; the chosen one is
 * held in currentPackMode and marked by its outline child. Each window open runs Init, which shows
 * the normal or guild title, writes the column labels and selects the small pack again. On send,
 * the chosen pack's settings are checked against the player's diamonds and VIP level before
 * ChatRoomDataManager sends a normal or guild pack with the typed message.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class RedPackSendPopupUI : MMUIBaseWindow
    {
        private GameObject normalPackTitle;

        private GameObject guildPackTitle;

        /// <summary>
        /// 1 is small, 2 middle and 3 large; the ChoosePack methods set it and the send branch
        /// reads it.
        /// </summary>
        private int currentPackMode = 1;

        private GameObject closeBtn;

        private GameObject smallPackColumn;

        private GameObject middlePackColumn;

        private GameObject largePackColumn;

        private UIInput InputField;

        private GameObject helpBtn;

        private GameObject sendBtn;

        /// <summary>
        /// All six buttons share OnButtonClick, which dispatches on the GameObject name, so these
        /// names must match the cases there and the lookups in LoadContent.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(this.closeBtn).onClick = this.OnButtonClick;
            UIEventListener.Get(this.smallPackColumn).onClick = this.OnButtonClick;
            UIEventListener.Get(this.middlePackColumn).onClick = this.OnButtonClick;
            UIEventListener.Get(this.largePackColumn).onClick = this.OnButtonClick;
            UIEventListener.Get(this.helpBtn).onClick = this.OnButtonClick;
            UIEventListener.Get(this.sendBtn).onClick = this.OnButtonClick;
        }

        public override void OnWindowOpen(global::System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Init runs on every open, not only the first, so titles and labels follow the current
            // room and config.
            this.Init();
        }

        public override void LoadContent()
        {
            this.normalPackTitle = MMUIHelper.FindDeepChild(gameObject, "topTitleNormal").gameObject;
            this.guildPackTitle = MMUIHelper.FindDeepChild(gameObject, "topTitleGuild").gameObject;
            this.closeBtn = MMUIHelper.FindDeepChild(gameObject, "closebtn").gameObject;
            this.smallPackColumn = MMUIHelper.FindDeepChild(gameObject, "pack_s").gameObject;
            this.middlePackColumn = MMUIHelper.FindDeepChild(gameObject, "pack_m").gameObject;
            this.largePackColumn = MMUIHelper.FindDeepChild(gameObject, "pack_l").gameObject;
            this.InputField = MMUIHelper.FindDeepChild(gameObject, "InputField").gameObject.GetComponent<UIInput>();
            this.helpBtn = MMUIHelper.FindDeepChild(gameObject, "helpBtn").gameObject;
            this.sendBtn = MMUIHelper.FindDeepChild(gameObject, "sendBtn").gameObject;
        }

        public void OnButtonClick(GameObject btn)
        {
            switch (btn.name)
            {
                case "closebtn":
                    Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("RedPackSendPopup");
                    break;
                case "pack_s":
                    this.ChoosePack_s();
                    break;
                case "pack_m":
                    this.ChoosePack_m();
                    break;
                case "pack_l":
                    this.ChoosePack_l();
                    break;
                case "helpBtn":
                    // Shows the pack rules as a text dialog with its own title.
                    MessageHelper.ShowNormalText("1.每人每天最多可以发或者抢到10次红包（5:00重置）\n2.每个红包最多存在24小时,24小时没有领取完毕则通过邮件送还发送者\n3.每个红包每人只能抢到1份\n", "红包规则");
                    break;
                case "sendBtn":
                    int price = 0;
                    int totalNumber = 0;
                    int needVIPLevel = 0;
                    // The message is read from the input's label text.
                    string messageText = this.InputField.label.text;
                    RedPackTypeEnum redpackType = RedPackTypeEnum.small;
                    // VIP level and diamond balance are read at click time and cast to int before
                    // comparison with the int settings.
                    int currentVIP = (int)Singleton<PrivilegeManager>.Instance.CurrentVipValue;
                    int myDiamond = (int)User.Me.CurHero.Diamond;
                    // A mode outside 1 to 3 leaves price, count and VIP need at 0 and the type
                    // small.
                    switch (this.currentPackMode)
                    {
                        case 1:
                            // UniData supplies total diamonds, number of shares and VIP need for
                            // each size; each is cast to int.
                            price = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_S_TotalDiamond;
                            totalNumber = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_S_TotalNum;
                            needVIPLevel = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_S_NeedVIPLevel;
                            redpackType = RedPackTypeEnum.small;
                            break;
                        case 2:
                            price = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_M_TotalDiamond;
                            totalNumber = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_M_TotalNum;
                            needVIPLevel = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_M_NeedVIPLevel;
                            redpackType = RedPackTypeEnum.middle;
                            break;
                        case 3:
                            price = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_L_TotalDiamond;
                            totalNumber = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_L_TotalNum;
                            needVIPLevel = (int)MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_L_NeedVIPLevel;
                            redpackType = RedPackTypeEnum.large;
                            break;
                    }
                    // The diamond check comes first and each failure leaves the switch, so nothing
                    // is sent: with 80 diamonds and a price of 100, only the top-up prompt appears
                    // and VIP is not checked.
                    if (myDiamond < price)
                    {
                        // If confirmed, this popup closes and the purchase window opens.
                        MessageHelper.ShowNormalMessage("您的钻石余额不足，是否前往充值？", delegate 
                        {
                            Singleton<MMUIManager>.Instance.CloseWindow( "RedPackSendPopup" );
                            Singleton<MMUIManager>.Instance.OpenWindow( "EDPurchasePopup" );
                        } );
                        break;
                    }
                    // The same top-up prompt is offered when the VIP level is below the pack's
                    // need, e.g. VIP 2 against a need of 4.
                    if (currentVIP < needVIPLevel)
                    {
                        MessageHelper.ShowNormalMessage("您的VIP等级尚未达到要求，是否前往充值？", delegate
                        {
                            Singleton<MMUIManager>.Instance.CloseWindow( "RedPackSendPopup" );
                            Singleton<MMUIManager>.Instance.OpenWindow( "EDPurchasePopup" );
                        } );
                        break;
                    }
                    // Guild and normal packs take the same arguments; only the manager call
                    // differs by isInGuildRoom.
                    if (Singleton<ChatRoomDataManager>.Instance.isInGuildRoom == true)
                    {
                        Singleton<ChatRoomDataManager>.Instance.SendGuildRedPack( messageText, totalNumber, price, redpackType );
                    }
                    else
                    {
                        Singleton<ChatRoomDataManager>.Instance.SendRedPack( messageText, totalNumber, price, redpackType );
                    }
                    // The popup stays open after a send; nothing here closes it.
                    break;
            }
        }

        public void Init()
        {
            // Both titles are hidden first so exactly one shows after the check.
            this.normalPackTitle.SetActive(false);
            this.guildPackTitle.SetActive(false);
            if (Singleton<ChatRoomDataManager>.Instance.isInGuildRoom == true)
            {
                this.guildPackTitle.SetActive(true);
            }
            else
            {
                this.normalPackTitle.SetActive(true);
            }

            //smallPack
            MMUIHelper.FindDeepChild(this.smallPackColumn, "diamond_label").gameObject.GetComponent<UILabel>().text = "钻石数量        " + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_S_TotalDiamond.ToString();
            // Each column's labels are written from the same UniData values the send branch uses,
            // so the shown and charged amounts match.
            MMUIHelper.FindDeepChild(this.smallPackColumn, "packNum_label").gameObject.GetComponent<UILabel>().text = "红包数量   " + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_S_TotalNum.ToString();
            MMUIHelper.FindDeepChild(this.smallPackColumn, "vip_label").gameObject.GetComponent<UILabel>().text = "VIP" + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_S_NeedVIPLevel.ToString()+"可发";

            //middlePack
            MMUIHelper.FindDeepChild(this.middlePackColumn, "diamond_label").gameObject.GetComponent<UILabel>().text = "钻石数量        " + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_M_TotalDiamond.ToString();
            MMUIHelper.FindDeepChild(this.middlePackColumn, "packNum_label").gameObject.GetComponent<UILabel>().text = "红包数量   " + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_M_TotalNum.ToString();
            MMUIHelper.FindDeepChild(this.middlePackColumn, "vip_label").gameObject.GetComponent<UILabel>().text = "VIP" + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_M_NeedVIPLevel.ToString()+"可发";

            //largePack
            MMUIHelper.FindDeepChild(this.largePackColumn, "diamond_label").gameObject.GetComponent<UILabel>().text = "钻石数量        " + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_L_TotalDiamond.ToString();
            MMUIHelper.FindDeepChild(this.largePackColumn, "packNum_label").gameObject.GetComponent<UILabel>().text = "红包数量   " + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_L_TotalNum.ToString();
            MMUIHelper.FindDeepChild(this.largePackColumn, "vip_label").gameObject.GetComponent<UILabel>().text = "VIP" + MonoSingleton<IxdeZo.Data.UniData>.Instance.RedPack_L_NeedVIPLevel.ToString()+"可发";

            // Every open starts with the small pack selected, whatever was chosen before.
            this.ChoosePack_s();
        }

        /// <summary>
        /// Each ChoosePack method sets the mode and turns on only its own column's outline, looking
        /// the outline children up again on each call.
        /// </summary>
        public void ChoosePack_s()
        {
            this.currentPackMode = 1;
            MMUIHelper.FindDeepChild(this.smallPackColumn, "outline").gameObject.SetActive(true);
            MMUIHelper.FindDeepChild(this.middlePackColumn, "outline").gameObject.SetActive(false);
            MMUIHelper.FindDeepChild(this.largePackColumn, "outline").gameObject.SetActive(false);
        }

        public void ChoosePack_m()
        {
            this.currentPackMode = 2;
            MMUIHelper.FindDeepChild(this.smallPackColumn, "outline").gameObject.SetActive(false);
            MMUIHelper.FindDeepChild(this.middlePackColumn, "outline").gameObject.SetActive(true);
            MMUIHelper.FindDeepChild(this.largePackColumn, "outline").gameObject.SetActive(false);
        }

        public void ChoosePack_l()
        {
            this.currentPackMode = 3;
            MMUIHelper.FindDeepChild(this.smallPackColumn, "outline").gameObject.SetActive(false);
            MMUIHelper.FindDeepChild(this.middlePackColumn, "outline").gameObject.SetActive(false);
            MMUIHelper.FindDeepChild(this.largePackColumn, "outline").gameObject.SetActive(true);
        }
    }
}

using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One costume slot of the hero detail: the costume worn at its position (or an empty slot).
    /// A click shows the worn costume, or the costumes that fit an empty slot.
    /// </summary>
    public class WearedFashionItemUI : MonoBehaviour
    {
        [SerializeField]
        private FashionPos fashionPos;

        private UISprite icon;
        private UILabel label_name;

        void Awake()
        {
            icon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "icon");
            label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
            UIEventListener.Get(gameObject).onClick = go =>
            {
                FashionInfo fashion = WornFashion();
                if (fashion != null)
                {
                    MMUIManager.Instance.OpenWindow("FashionDetailPopup", MMUIHelper.Hash("FashionInfo", fashion, "FromWindow", "HeroDetail"));
                }
                else
                {
                    MMUIManager.Instance.OpenWindow("ChangeFashionPopup", MMUIHelper.Hash("FashionPosition", fashionPos));
                }
            };
        }

        private FashionInfo WornFashion()
        {
            FashionInfo fashion;
            User.Me.CurHero.BodyFashionList.TryGetValue(fashionPos, out fashion);
            return fashion;
        }

        public void SetFashionInfo()
        {
            FashionInfo fashion = WornFashion();
            icon.spriteName = fashion == null ? string.Empty : EquipUIUtil.GetFashionSpriteName(fashion);
            label_name.text = fashion == null ? string.Empty : fashion.FaName;
        }
    }
}

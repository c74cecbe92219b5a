/*
 * Maps a pet source to a fixed label text and writes it to the child label_source, which is looked
 * up again on every call.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One line of a pet's sources in the pet detail popup.
    /// </summary>
    public class PetTipsItemUI : MonoBehaviour
    {
        public void SetThisPetSource(PetSourceType source)
        {
            string text;
            switch (source)
            {
                case PetSourceType.Secret:
                    text = "秘境";
                    break;
                case PetSourceType.PetDrawing:
                    text = "宠物抽取";
                    break;
                case PetSourceType.Gift:
                    text = "宠物礼包";
                    break;
                // Any source other than the three named ones shows the pet shop text.
                default:
                    text = "宠物商店";
                    break;
            }
            MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_source").text = text;
        }
    }
}

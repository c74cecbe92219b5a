/*
 * Fills one attribute row, looking up its child labels by name on each call. SetSLAttri shows the
 * current and next value and turns the next-value label on; SetFullAttri shows a single value and
 * hides that label.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One attribute row of the refine popup: the attribute's name, its value now and after.
    /// </summary>
    public class SLAttriRefineUI : MonoBehaviour
    {
        public void SetSLAttri(SLAttri attri, int curValue, int nextValue)
        {
            MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "attriName").text = AttributeUIUtil.GetSLAttriString(attri);
            MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "curValue").text = curValue.ToString();
            UILabel next = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "nextValue");
            // The label is switched back on here because an earlier SetFullAttri call on this same
            // row may have hidden it.
            next.gameObject.SetActive(true);
            next.text = nextValue.ToString();
        }

        public void SetFullAttri(SLAttri attri, int value)
        {
            MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "attriName").text = AttributeUIUtil.GetSLAttriString(attri);
            MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "curValue").text = value.ToString();
            MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "nextValue").gameObject.SetActive(false);
        }
    }
}

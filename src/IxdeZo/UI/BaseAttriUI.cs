/*
 * Displays one attribute row: the label on this object holds the attribute name plus a colon, and
 * the child label_bonus holds the value, placed just past the name.
 */
using UnityEngine;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class BaseAttriUI : MonoBehaviour
    {
        UILabel attriDes;
        UILabel attriValue;

        void Awake()
        {
            attriDes = GetComponent<UILabel>();
            attriValue = transform.FindChild("label_bonus").GetComponent<UILabel>();
        }

        void Start()
        {

        }

        void Update()
        {

        }

        public void SetAttri(SLAttri attri, float value)
        {
            attriDes.text=AttributeUIUtil.GetSLAttriString(attri)+"：";
            // Format "0" rounds to a whole number, so 12.6 is shown as 13.
            attriValue.text = value.ToString("0");
            ResetWidth();
        }

        public void SetDepth(int depth)
        {
            attriDes.depth = depth;
            attriValue.depth = depth + 2;
        }

        private void ResetWidth()
        {
            // Assumes 20 units per character; a 5-character name gives a width of 100 and puts the
            // value at x = 100.
            attriDes.width = attriDes.text.Length*20;
            attriValue.transform.localPosition = new Vector3(attriDes.width, 0, 0);
        }

    }
}

using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One side of an adventure fight: its picture, its name and its blood bar.
    /// </summary>
    [XLua.LuaCallCSharp]
    public class AdvFightModel : MonoBehaviour
    {
        private UISprite sprite_model;
        private UILabel label_name;
        private UILabel label_blood;
        private bool isFighting;

        private void Awake()
        {
            sprite_model = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(gameObject, "sprite_model");
            label_name = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
            label_blood = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_blood");
        }

        public void SetModelData(string picPath, string desName)
        {
            sprite_model.spriteName = picPath;
            label_name.text = desName;
            ResetBloodHud();
        }

        public void ResetBloodHud()
        {
            label_blood.text = "100%";
        }

        /// <summary>
        /// Takes the blood this side loses over the fight: dtTime is the share (0 to 1) it loses.
        /// </summary>
        public void StartFight(float dtTime)
        {
            isFighting = true;
            label_blood.text = Mathf.RoundToInt(Mathf.Clamp01(1f - dtTime) * 100f) + "%";
        }

        public void StopFighting()
        {
            isFighting = false;
        }
    }
}

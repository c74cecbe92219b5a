using System;
using System.Collections;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The adventure's dice: rolls for a moment, settles on the thrown number (or the ten numbers
    /// of a ten-fold throw), then calls back.
    /// </summary>
    [XLua.LuaCallCSharp]
    public class DiceAniController : MonoBehaviour
    {
        private const float RollTime = 0.5f;

        private UILabel label_num;
        private GameObject specialDice;

        private void Awake()
        {
            label_num = MMUIHelperFind<UILabel>("label_num");
            specialDice = MMUIHelperFind<Transform>("specialDice").gameObject;
        }

        private T MMUIHelperFind<T>(string childName) where T : Component
        {
            return FensaVel.UI.MMUIHelper.FindDeepChild<T>(gameObject, childName);
        }

        public void PerformSingleAni(int count, Action callBack)
        {
            specialDice.SetActive(false);
            StartCoroutine(Roll(count.ToString(), callBack));
        }

        public void PerformTenAni(int[] resultNums, Action callBack)
        {
            specialDice.SetActive(false);
            StartCoroutine(Roll(string.Join(" ", Array.ConvertAll(resultNums, t => t.ToString())), callBack));
        }

        /// <summary>
        /// The dragon's dice, shown when a throw passes the end of the board.
        /// </summary>
        public void ShowSpecialDice()
        {
            specialDice.SetActive(true);
        }

        private IEnumerator Roll(string result, Action callBack)
        {
            label_num.text = "?";
            yield return new WaitForSeconds(RollTime);
            label_num.text = result;
            if (callBack != null)
            {
                callBack();
            }
        }
    }
}

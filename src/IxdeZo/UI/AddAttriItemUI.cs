/*
 * Drives one attribute row whose add and minus buttons spend or refund the current hero's points
 * on the FLAttri given to SetAttri. A click changes the value by one. Holding a button for more
 * than 0.6 seconds starts a coroutine that moves points in larger steps each frame until the
 * button is released. Both buttons share one hold timer, and Awake must find the child buttons
 * before any listener is attached. RefreshUI draws the final value plus the unsaved value and
 * hides any button that has nothing to act on.
 */
using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class AddAttriItemUI : MonoBehaviour
    {
        GameObject                  btn_minus;
        GameObject                  btn_add;
        UILabel                     label_curValue;
        /// <summary>
        /// Attribute this row edits. SetAttri sets it, and every AddAttri and MinusAttri call
        /// passes it on.
        /// </summary>
        FLAttri thisFlAttri;

        /// <summary>
        /// Seconds the current button has been held. Both buttons share it, and it is reset on each
        /// press and release.
        /// </summary>
        float pressTimeCount;
        bool pressAdd;
        bool pressMinus;

        void Awake()
        {
            LoadContent();

            UIEventListener.Get(btn_add).onClick = AddAttri;
            UIEventListener.Get(btn_minus).onClick = MinusAttri;
            // Pressing down only arms the timer that Update reads. Releasing clears the flag and
            // stops any running quick-step coroutine, so the fast change ends as soon as the
            // button is let go.
            UIEventListener.Get(btn_add).onPress = delegate(GameObject btn, bool isDown)
            {
                if(isDown)
                {
                    pressAdd = true;
                    pressTimeCount = 0;
                }
                else
                {
                    pressAdd = false;
                    pressTimeCount = 0;
                    StopAllCoroutines();
                }
                 
            };
            UIEventListener.Get(btn_minus).onPress = delegate(GameObject btn, bool isDown)
            {
                if(isDown)
                {
                    pressMinus = true;
                    pressTimeCount = 0;
                }
                else
                {
                    
                    pressMinus = false;
                    pressTimeCount = 0;
                    StopAllCoroutines();
                }

            };

        }

        void Update()
        {
            if (pressAdd)
            {
                pressTimeCount += Time.deltaTime;
                // The flag is cleared once the hold passes 0.6 s, so only one coroutine starts per
                // press. The step is a 25th of the points left, e.g. 100 points left gives steps
                // of 4.
                if (pressTimeCount > 0.6f)
                {
                    pressAdd = false;
                    StartCoroutine(QuickAddAttri((int)User.Me.CurHero.LeftAttribute/25));
                }
            }

            if (pressMinus)
            {
                pressTimeCount += Time.deltaTime;
                if (pressTimeCount > 0.6f)
                {
                    pressMinus = false;
                    StartCoroutine(QuickMinusAttri((int)User.Me.CurHero.UnSavedAttriNum/25));
                }
            }
        }

        IEnumerator QuickAddAttri(int step)
        {
            // Fewer than 25 points make the step 0, so it is raised to 1.
            step = step == 0 ? 1 : step;

            // Adds one step per frame while more than a step remains, then adds whatever
            // LeftAttribute holds in a single call. With step 4, the loop ends only when
            // LeftAttribute is 4 or less.
            while ((int)User.Me.CurHero.LeftAttribute > step)
            {
                User.Me.CurHero.AddAttri(thisFlAttri,step);
                yield return 0;
            }
            User.Me.CurHero.AddAttri(thisFlAttri, (int)User.Me.CurHero.LeftAttribute);
        }

        IEnumerator QuickMinusAttri(int step)
        {
            step = step == 0 ? 1 : step;

            // Uses the same pattern for refunds. The loop watches this attribute's unsaved value,
            // while the step came from the hero's total unsaved count.
            while (User.Me.CurHero.UnSavedAttribute.GetAttriValue(thisFlAttri) > step)
            {
                User.Me.CurHero.MinusAttri(thisFlAttri, step);
                yield return 0;
            }
            User.Me.CurHero.MinusAttri(thisFlAttri, (int)User.Me.CurHero.UnSavedAttribute.GetAttriValue(thisFlAttri));
        }



        void LoadContent()
        {
            btn_add = MMUIHelper.FindDeepChild(gameObject, "add").gameObject;
            btn_minus = MMUIHelper.FindDeepChild(gameObject, "minus").gameObject;
            label_curValue = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_value");
        }

        public void SetAttri(FLAttri attri)
        {
            thisFlAttri = attri;
            RefreshUI();
        }

        void RefreshUI()
        {
            btn_add.SetActive(true);
            btn_minus.SetActive(true);

            float finalValue = User.Me.CurHero.FinalFLAttribute.GetAttriValue(thisFlAttri);
            float unSavedValue = User.Me.CurHero.UnSavedAttribute.GetAttriValue(thisFlAttri);

            // Shows the final value followed by the unsaved value inside an NGUI colour tag, both
            // rounded to whole numbers.
            label_curValue.text = finalValue.ToString("0") + " + [00FF00FF]" + unSavedValue.ToString("0") + "[-]";

            // With no points left to spend, add is hidden. With nothing unsaved, minus is hidden
            // and the label drops the unsaved part.
            if (User.Me.CurHero.LeftAttribute <= 0)
                btn_add.SetActive(false);

            if (unSavedValue <= 0)
            {
                btn_minus.SetActive(false);
                label_curValue.text = finalValue.ToString("0");
            }
        }


        void AddAttri(GameObject button)
        {
            User.Me.CurHero.AddAttri(thisFlAttri, 1);
        }

        void MinusAttri(GameObject button)
        {
            User.Me.CurHero.MinusAttri(thisFlAttri, 1);
        }
    }//end AddAttriItemUI
}//end namespace IxdeZo.UI

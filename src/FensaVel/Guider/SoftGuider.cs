/*
 * Builds an arrow-style soft guide from SoftGuiderData. It copies the trigger stage, id, priority
 * and related page, parses the Tag string into GuiderTag, resolves the steps and marks the type as
 * Soft.
 */
using IxdeZo.UI;
using MMCommon;
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;

namespace FensaVel.Guider
{
    public class SoftGuider : BaseGuider
    {
        #region Variables

        public int TriggerStage;                    /**触发的关卡id*/
        public string RelateKeyPage;                /* 与当前教程相关的主界面的位置(可为空) */
        #endregion

        #region Life Circle

        public SoftGuider(SoftGuiderData sgData)
        {
            TriggerStage = sgData.TriggerStage;
            GuiderId = sgData.GuiderId;
            Priority = sgData.Priority;
            RelateKeyPage = sgData.RelateKeyPage;
            // Enum.Parse is case-sensitive and throws if Tag names no GuiderTag member.
            Tag = (GuiderTag) System.Enum.Parse(typeof(GuiderTag), sgData.Tag);
            ResolveStepData(sgData.StepList);    // 解析整个Guider的步骤
            // StepInfo reads GType at run time. For Soft guides IsButtonInside returns true, so no
            // button is ever moved onto the guide panel.
            GType = GuiderType.Soft;            // 箭头教程

        }

        #endregion
    }
}

/*
 * Serializable record of one guide step. ButtonNames holds comma-separated names that StepInfo
 * splits into an array.
 */
using System;

namespace FensaVel.Guider
{
    [Serializable]
    public class StepData
    {
        public int StepId;                          /** 对应步骤id */
        public string ButtonNames;                  /**该步骤需要高亮的按钮名字*/
        public string PrefabPath;                   /**箭头路径*/
        public int StepIdInGuider;                  /**该步骤在该教程的顺序 用于判断是否为最后一个步骤，触发教程下一个条件*/
    }
}

using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    /// <summary>
    /// Fight window holding three skill buttons and a quit button.
    /// </summary>
    public class TeamFightWindowUI : MMUIBaseWindow
    {
        #region Field Defind

        private BtnSkillUI btn_skill1;
        private BtnSkillUI btn_skill2;
        private BtnSkillUI btn_skill3;
        GameObject btn_quit;

        #endregion


    }
}

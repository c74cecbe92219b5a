/*
 * Declares an empty window type on MMUIBaseWindow with only a parameterless constructor.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using XLua;


namespace IxdeZo.UI
{
    public class CommonChestDetailPopup : MMUIBaseWindow
    {
        public CommonChestDetailPopup()
        { }
    }
}

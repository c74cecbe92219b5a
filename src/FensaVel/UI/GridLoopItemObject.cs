/*
 * Serializable record tying a widget to its column, row and grid index.
 */
using FensaVel.UI;
using UnityEngine;

namespace FensaVel.UI
{
   [System.Serializable]
   public class GridLoopItemObject
   {
      public UIWidget Widget;
      public int ColumnID;
      public int RowID;
      public GridLoopScrollView.GridIndex GridPos;
   }
}

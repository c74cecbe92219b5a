/*
 * Wraps a LuckyPackLog so it can be handed to a LoopScrollView as item data.
 */
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    public class RedPackLogData : LoopItemData
    {
        public LuckyPackLog packData;

        public RedPackLogData(LuckyPackLog data)
        {
            this.packData = data;
        }
    }
}

/*
 * Two page modes: Normal is 0 and Daily is 1.
 */
using XLua;

namespace IxdeZo.UI
{
    public enum SevenPageType
    {
        Normal=0,//普通七天
        Daily=1//每日活动
    }
}

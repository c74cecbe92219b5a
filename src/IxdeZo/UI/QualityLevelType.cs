/*
 * Quality levels numbered 0 to 2, from Low through Superior.
 */
using XLua;

namespace IxdeZo.UI
{
    public enum QualityLevelType
    {
        Low = 0,
        Common = 1,
        Superior = 2
    }
}

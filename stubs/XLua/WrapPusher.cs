// Stand-in for the xLua plug-in: the typed push methods that xLua generates for value types.
using System;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushIxdeZoDataHeroType(IntPtr L, IxdeZo.Data.HeroType val)
        {
            // Each typed push in this stub only forwards to PushAny, unlike xLua's generated
            // pushers, which pack the value into a userdata.
            PushAny(L, val);
        }

        public void PushIxdeZoDataMatchedHeroType(IntPtr L, IxdeZo.Data.MatchedHeroType val)
        {
            PushAny(L, val);
        }

        public void PushIxdeZoDataJewelType(IntPtr L, IxdeZo.Data.JewelType val)
        {
            PushAny(L, val);
        }

        public void PushIxdeZoDataFashionPos(IntPtr L, IxdeZo.Data.FashionPos val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineColor(IntPtr L, UnityEngine.Color val)
        {
            PushAny(L, val);
        }
    }
}

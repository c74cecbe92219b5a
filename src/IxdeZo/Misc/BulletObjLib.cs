/*
 * Names "Bullets" as the GameObjectLib path that ParabolaTrack recycles ordinary bullets into.
 */
using UnityEngine;
using IxdeZo.Utils;

namespace IxdeZo.Misc
{
    public class BulletObjLib : GameObjectLib<BulletObjLib>
    {
        protected override string LibPath { get { return "Bullets"; } }
    }
}

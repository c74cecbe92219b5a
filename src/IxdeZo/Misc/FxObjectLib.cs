/*
 * Specializes GameObjectLib for effect objects by returning "Particles" as its LibPath.
 */
using UnityEngine;
using IxdeZo.Utils;

namespace IxdeZo.Misc
{
    public class FxObjectLib : GameObjectLib<FxObjectLib>
    {
        protected override string LibPath { get { return "Particles"; } }
    }

}

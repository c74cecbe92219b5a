/*
 * Wraps one GuildBossSimpleData as a LoopItemData so a boss can feed the looping scroll list.
 */
using System.Runtime.CompilerServices;
using IxdeZo.Data;
using UnityEngine;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class GuildBossScrollData: LoopItemData
    {
        //for scroll loop
        public GuildBossSimpleData bossData;

        public GuildBossScrollData(GuildBossSimpleData sourceData)
        {
            bossData = sourceData;
        }
    }

}

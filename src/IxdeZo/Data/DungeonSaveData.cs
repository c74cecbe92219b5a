/*
 * Serializable save record that pairs a dungeon ID with a stage ID.
 */
using System;

namespace IxdeZo.Data
{
	[Serializable]
	public class DungeonSaveData
	{
		public int DungeonId;

		public int PassStageId;
	}
}

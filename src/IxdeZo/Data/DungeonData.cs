/*
 * Serializable record describing one dungeon level: its scene, boss and boss level, unlock stage,
 * drop and model strings, and clear rewards.
 */
using System;

namespace IxdeZo.Data
{
	[Serializable]
	public class DungeonData
	{
		public int DungeonId;

		public int LevelId;

		public string Name;

		public string SceneName;

		public int BossId;

		public int BossLevel;

		public int UnlockStageId;

		public string DropData;

		public string ModelName;

		public float ClearGold;

		public float ClearExp;
	}
}

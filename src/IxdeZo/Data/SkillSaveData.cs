/*
 * Serializable saved state of one skill: its ID, current level and selection flag.
 */
using UnityEngine;
namespace IxdeZo.Data
{
    [System.Serializable]
    public class SkillSaveData
    {
        public int ID;
        public int CurrentLevel;
        public bool IsSelect;
    }
}

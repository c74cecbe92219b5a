namespace IxdeZo.Data
{
    /// <summary>
    /// A row of the monster table; values are for stage 1 and grow with the stage.
    /// </summary>
    [System.Serializable]
    public class MonsterData
    {
        public int ID;
        public string Name;
        public string ModelName;
        public bool IsBoss;
        public double MaxHP;
        public double Attack;
        public double Armour;
        public double MoveSpeed;
        public double AttackInterval;
        public double Scale;
        public string Title;
        public string ShowModelName;
        public int DamageType;
        public int MSkill1_ID;
        public int MSkill2_ID;
        public int ExSkill_ID;
        public System.Collections.Generic.List<int> GeniusIds = new System.Collections.Generic.List<int>();
    }
}

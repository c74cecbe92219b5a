namespace IxdeZo.Data
{
    /// <summary>
    /// Game modules that the guider unlocks as the player advances.
    /// </summary>
    public enum ModuleEnum
    {
        Skill = 1,
        Refine,
        Genius,
        Artifact,
        Attribute,
        Upgrade,
        FastFight,
        PVP,
        Team,
        Adventure,
        Guild,
        WorldBoss,
        PetCommon,
        PetRefine,
        PetWash
    }
}

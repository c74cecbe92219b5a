namespace IxdeZo.Data
{
    /// <summary>
    /// Role kinds by their table names.
    /// </summary>
    public static class EmRoleType
    {
        public const RoleTypeEnum RT_Hero = RoleTypeEnum.Hero;
        public const RoleTypeEnum RT_Monster = RoleTypeEnum.Monster;
    }
}

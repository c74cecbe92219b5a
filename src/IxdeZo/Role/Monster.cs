namespace IxdeZo.Role
{
    /// <summary>
    /// A monster of a wave, or a boss.
    /// </summary>
    public class Monster : RoleCpt
    {
        public bool IsBoss;
        public string OwnerName;

        public override void OnStart()
        {
            IxdeZo.Data.RoleBaseData baseData = RoleData.BaseData as IxdeZo.Data.RoleBaseData;
            if (baseData != null)
                OwnerName = baseData.OwnerName;
            base.OnStart();
        }
    }
}

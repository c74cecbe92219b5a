namespace IxdeZo.Role
{
    /// <summary>
    /// A hero: the player's own (the main hero, or a follower while a friend leads), a friend's
    /// hero, or a passing ghost.
    /// </summary>
    public class Hero : RoleCpt
    {
        public bool IsMainHero;
        public bool IsFriendHero;
        public string OwnerName;

        public bool IsGhostHero
        {
            get { return RoleBehaviorData != null && RoleBehaviorData.RoleType == RoleTypeEnum.Ghost; }
        }

        public void SetMainHero()
        {
            IsMainHero = true;
        }

        public void SetFollowHero()
        {
            IsMainHero = false;
        }

        public override void OnStart()
        {
            IxdeZo.Data.RoleBaseData baseData = RoleData.BaseData as IxdeZo.Data.RoleBaseData;
            if (baseData != null)
            {
                OwnerName = baseData.OwnerName;
                // Set before the AI starts, which picks the leader's or the follower's states; a
                // model taken again from its pool keeps nothing of its last role.
                IsFriendHero = baseData.IsFriendHero;
                IsMainHero = !IsFriendHero && baseData.RoleType == RoleTypeEnum.Hero;
            }
            base.OnStart();
        }
    }
}

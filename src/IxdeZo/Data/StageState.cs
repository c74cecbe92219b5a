/*
 * Stage states numbered 0 to 15 without gaps, mostly as preparation and challenge pairs; the
 * secret stage puts its challenge (7) before its enter and quit preparations (8, 9).
 */
namespace IxdeZo.Data
{
    public enum StageState
    {
        Normal = 0,
        PrepairForBoss = 1,
        ChallengeBoss = 2,
        PrepairForDungeonBoss = 3,
        ChallengeDungeonBoss = 4,
        PrepairForPVPBoss = 5,
        ChallengePVPBoss = 6,
        ChallengeSecret = 7,
        PrepairForEnterSecret = 8,
        PrepairForQuitSecret = 9,
        PrepairForInvade = 10,
        ChallengeInvade = 11,
        PrepaireForGuildBoss = 12,
        ChallengeGuildBoss = 13,
        PrepareForWorldBoss=14,
        ChanllengeWorldBoss=15
    }
}

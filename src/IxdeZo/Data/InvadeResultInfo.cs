/*
 * Carries one invade battle's outcome: defending or attacking, success, own score, score change
 * and enemy score, all set together through Init.
 */
namespace IxdeZo.Data
{
    public class InvadeResultInfo
    {
        public bool IsDefend;
        public bool IsSuccess;
        public int MyScore;
        public int DeltaScore;
        public int EnemyScore;

        public InvadeResultInfo()
        {
        }

        public void Init(bool isdefend, bool issuccess, int ms, int ds, int es)
        {
            IsDefend = isdefend;
            IsSuccess = issuccess;
            MyScore = ms;
            DeltaScore = ds;
            EnemyScore = es;
        }
    }
}

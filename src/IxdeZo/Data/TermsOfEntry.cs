/*
 * Three entry conditions numbered 0 to 2; only NeedPower names a requirement.
 */
namespace IxdeZo.Data
{
    public enum TermsOfEntry
    {
        ReceiveAll = 0,
        ReceiveNone = 1,
        NeedPower = 2
    }
}

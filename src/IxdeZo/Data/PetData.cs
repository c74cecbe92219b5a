/*
 * Several members here are aliases that share a value: Color1 equals Gold (1), and Unavailable and
 * Locked both equal Lock (0), so a switch that lists two aliases does not compile.
 */
namespace IxdeZo.Data
{
    public enum PetColorType
    {
        Normal = 0,
        Gold = 1,
        Color1 = Gold
    }

    public enum PetMoveType
    {
        Walk=0,
        Fly=1
    }

    public enum PetQualityType
    {
        S=0,
        A=1,
        B=2,
        C=3
    }

    public enum PetSourceType
    {
        Secret=0,
        PetDrawing=1,
        Gift=2,
        PetStore=3
    }

    public enum PetState
    {
        Lock = 0,//未解锁
        Available = 1,//未使用
        Assist = 2,//跟随宠物
        Unavailable = Lock,
        Locked = Lock
    }
}

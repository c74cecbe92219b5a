/*
 * Holds only the number rolled on a die.
 */
using IxdeZo.Data;

namespace IxdeZo.Data
{
    public class BaseThrowResult
    {
        public int DiceNum;

        public BaseThrowResult(int result)
        {
            DiceNum = result;
        }
    }
}

/*
 * Wraps a talent slot number in a value type. The six fields give slots 1 to 6, and implicit
 * conversion lets a GeniusPos go anywhere an int slot key goes.
 */
namespace IxdeZo.Data
{
    /// <summary>
    /// A talent slot's number (1 to 6); it stands wherever a slot number does.
    /// </summary>
    public struct GeniusPos
    {
        public static readonly GeniusPos Pos1 = new GeniusPos(1);
        public static readonly GeniusPos Pos2 = new GeniusPos(2);
        public static readonly GeniusPos Pos3 = new GeniusPos(3);
        public static readonly GeniusPos Pos4 = new GeniusPos(4);
        public static readonly GeniusPos Pos5 = new GeniusPos(5);
        public static readonly GeniusPos Pos6 = new GeniusPos(6);

        private readonly int slotId;

        /// <summary>
        /// The constructor is private, so values come only from the six fields or the explicit
        /// cast.
        /// </summary>
        private GeniusPos(int slotId)
        {
            this.slotId = slotId;
        }

        public static implicit operator int(GeniusPos pos)
        {
            return pos.slotId;
        }

        /// <summary>
        /// Accepts any int as it is; the cast does no range check.
        /// </summary>
        public static explicit operator GeniusPos(int slotId)
        {
            return new GeniusPos(slotId);
        }

        public override string ToString()
        {
            // Slot 3 prints "Pos3". A default GeniusPos holds 0 and prints "Pos0".
            return "Pos" + this.slotId;
        }
    }
}

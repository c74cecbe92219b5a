// Stand-in for the CodeStage AntiCheat plug-in: ObscuredFloat, a float whose bits are kept XOR-ed with a key.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// Holds the float's bits XOR-ed with a random key drawn for each value. Unlike the plug-in,
    /// nothing here checks the value for tampering or reports it to ObscuredCheatingDetector, so
    /// changed memory goes unnoticed.
    /// </summary>
    [Serializable]
    public struct ObscuredFloat : IEquatable<ObscuredFloat>, IComparable<ObscuredFloat>, IComparable, IFormattable
    {
        int cryptoKey;
        int hiddenValue;

        ObscuredFloat(float value)
        {
            cryptoKey = ObscuredKeys.NextInt();
            hiddenValue = BitConverter.SingleToInt32Bits(value) ^ cryptoKey;
        }

        public float GetDecrypted()
        {
            return BitConverter.Int32BitsToSingle(hiddenValue ^ cryptoKey);
        }

        public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
        public static implicit operator float(ObscuredFloat value) { return value.GetDecrypted(); }



        public override bool Equals(object obj)
        {
            if (obj is ObscuredFloat)
                return Equals((ObscuredFloat)obj);
            if (obj is float)
                return GetDecrypted().Equals((float)obj);
            return false;
        }

        public bool Equals(ObscuredFloat other) { return GetDecrypted().Equals(other.GetDecrypted()); }
        public override int GetHashCode() { return GetDecrypted().GetHashCode(); }

        public int CompareTo(ObscuredFloat other) { return GetDecrypted().CompareTo(other.GetDecrypted()); }
        public int CompareTo(object obj) { return obj is ObscuredFloat ? CompareTo((ObscuredFloat)obj) : GetDecrypted().CompareTo(obj); }

        public override string ToString() { return GetDecrypted().ToString(); }
        public string ToString(string format) { return GetDecrypted().ToString(format); }
        public string ToString(IFormatProvider provider) { return GetDecrypted().ToString(provider); }
        public string ToString(string format, IFormatProvider provider) { return GetDecrypted().ToString(format, provider); }
    }
}

// Stand-in for the CodeStage AntiCheat plug-in: ObscuredInt, an int kept XOR-ed with a per-value key.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// Holds an int XOR-ed with a random key, and ++ or -- draws a new key. Unlike the plug-in,
    /// nothing here checks the value for tampering or reports it to ObscuredCheatingDetector.
    /// </summary>
    [Serializable]
    public struct ObscuredInt : IEquatable<ObscuredInt>, IComparable<ObscuredInt>, IComparable, IFormattable
    {
        int cryptoKey;
        int hiddenValue;

        ObscuredInt(int value)
        {
            cryptoKey = ObscuredKeys.NextInt();
            hiddenValue = value ^ cryptoKey;
        }

        public int GetDecrypted()
        {
            return hiddenValue ^ cryptoKey;
        }

        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.GetDecrypted(); }

        public static ObscuredInt operator ++(ObscuredInt a) { return new ObscuredInt(a.GetDecrypted() + 1); }
        public static ObscuredInt operator --(ObscuredInt a) { return new ObscuredInt(a.GetDecrypted() - 1); }


        public override bool Equals(object obj)
        {
            if (obj is ObscuredInt)
                return Equals((ObscuredInt)obj);
            if (obj is int)
                return GetDecrypted() == (int)obj;
            return false;
        }

        public bool Equals(ObscuredInt other) { return GetDecrypted() == other.GetDecrypted(); }
        public override int GetHashCode() { return GetDecrypted().GetHashCode(); }

        public int CompareTo(ObscuredInt other) { return GetDecrypted().CompareTo(other.GetDecrypted()); }
        public int CompareTo(object obj) { return obj is ObscuredInt ? CompareTo((ObscuredInt)obj) : GetDecrypted().CompareTo(obj); }

        public override string ToString() { return GetDecrypted().ToString(); }
        public string ToString(string format) { return GetDecrypted().ToString(format); }
        public string ToString(IFormatProvider provider) { return GetDecrypted().ToString(provider); }
        public string ToString(string format, IFormatProvider provider) { return GetDecrypted().ToString(format, provider); }
    }
}

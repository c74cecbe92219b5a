// Stand-in for the CodeStage AntiCheat plug-in: ObscuredBool, a bool kept as a keyed byte.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// Holds a bool as 0 or 1 XOR-ed with a random byte key. Unlike the plug-in, nothing here
    /// checks the value for tampering or reports it to ObscuredCheatingDetector.
    /// </summary>
    [Serializable]
    public struct ObscuredBool : IEquatable<ObscuredBool>, IComparable<ObscuredBool>, IComparable
    {
        byte cryptoKey;
        int hiddenValue;

        ObscuredBool(bool value)
        {
            cryptoKey = (byte)ObscuredKeys.NextInt();
            hiddenValue = (value ? 1 : 0) ^ cryptoKey;
        }

        public bool GetDecrypted()
        {
            return (hiddenValue ^ cryptoKey) != 0;
        }

        public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
        public static implicit operator bool(ObscuredBool value) { return value.GetDecrypted(); }


        public override bool Equals(object obj)
        {
            if (obj is ObscuredBool)
                return Equals((ObscuredBool)obj);
            if (obj is bool)
                return GetDecrypted() == (bool)obj;
            return false;
        }

        public bool Equals(ObscuredBool other) { return GetDecrypted() == other.GetDecrypted(); }
        public override int GetHashCode() { return GetDecrypted().GetHashCode(); }

        public int CompareTo(ObscuredBool other) { return GetDecrypted().CompareTo(other.GetDecrypted()); }
        public int CompareTo(object obj) { return obj is ObscuredBool ? CompareTo((ObscuredBool)obj) : GetDecrypted().CompareTo(obj); }

        public override string ToString() { return GetDecrypted().ToString(); }
    }
}

using System;
using Rebex;

namespace idwzl
{
    /// <summary>
    /// Represents value of unsigned 24-bit integer.
    /// </summary>
    internal struct UInt24 : IEquatable<UInt24>
    {
        /// <summary>Size of <see cref="UInt24"/> in bytes.</summary>
        public const int Size = 3;

        [oasrs]
        private byte low;

        [oasrs]
        private byte middle;
        
        [oasrs]
        private byte high;

        public UInt24( byte low, byte middle, byte high )
        {
            this.low = low;
            this.middle = middle;
            this.high = high;
        }

        public static implicit operator int(UInt24 uint24Value)
        {
            // Bytes combine little-end first: low 0x56, middle 0x34 and high 0x12 give 0x123456.
            // The result is always 0 to 16777215.
            int result = uint24Value.low;
            result |= uint24Value.middle << 8;
            result |= uint24Value.High << 16;
            return result;
        }

        public static explicit operator UInt24(int val)
        {
            // Explicit because bits above 24 are dropped: 0x01123456 becomes 0x123456, and -1
            // becomes 0xFFFFFF (16777215).
            return new UInt24((byte)val, (byte)(val >> 8), (byte)(val >> 16));
        }

        public static implicit operator UInt24(ushort val)
        {
            // Implicit because every ushort fits; the high byte is always 0.
            return new UInt24((byte)val, (byte)(val >> 8), 0);
        }

        /// <summary>
        /// Gets the lowest byte.
        /// </summary>
        /// <value>
        /// The lowest byte of Uint24.
        /// </value>
        public byte Low
        {
            get { return this.low; }
        }

        /// <summary>
        /// Gets the middle byte.
        /// </summary>
        /// <value>
        /// The middle byte of Uint24.
        /// </value>
        public byte Middle
        {
            get { return this.middle; }
        }

        /// <summary>
        /// Gets the highest byte.
        /// </summary>
        /// <value>
        /// The highest byte of Uint24.
        /// </value>
        public byte High
        {
            get { return this.high; }
        }

        public bool Equals(UInt24 other)
        {
            return low == other.low && middle == other.middle && high == other.high;
        }

        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(null, obj))
                return false;

            return obj is UInt24 && Equals((UInt24)obj);
        }

        public override int GetHashCode()
        {
            int result = low.GetHashCode();
            // Multiplying by 397 before each XOR makes byte order affect the hash.
            result = result * 397 ^ middle.GetHashCode();
            result = result * 397 ^ high.GetHashCode();
            return result;
        }

        public override string ToString()
        {
            // Prints the decimal value.
            return buqhy.hzwmp("Uint24: {0}", (int)this);
        }
    }
}

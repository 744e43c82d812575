/*
 * Declares marker attributes and byte-carrying attributes, plus a ModuleInfo helper that returns
 * fixed module details.
 */
namespace gnyis
{
    using System;

    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    [InternalMarker]
    internal sealed class ByteDataAttribute : Attribute
    {
        public readonly byte[] Data;

        /// <summary>
        /// Wraps the single value in a one-element array. The array constructor below stores the
        /// passed reference as it is.
        /// </summary>
        public ByteDataAttribute(byte value)
        {
            Data = new byte[] { value };
        }

        public ByteDataAttribute(byte[] values)
        {
            Data = values;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    [InternalMarker]
    internal sealed class ByteFlagAttribute : Attribute
    {
        public readonly byte Flag;

        public ByteFlagAttribute(byte value)
        {
            Flag = value;
        }
    }

    internal static class ModuleInfo
    {
        public static bhgpp GetModuleInfo()
        {
            // Builds a new bhgpp from constant values on every call.
            return new bhgpp((viwpv)2, "Ews", 9820, "8.0.9820", ".NET 5", (tdkmt)(1));
        }
    }
}

/*
 * Declares three attribute types, one that only marks, one that carries a byte array and one that
 * carries a module-level integer, plus a static method that builds a singu value from fixed
 * values.
 */
using System;

namespace cxejl
{
    [Marker]
    internal sealed class MarkerAttribute : Attribute
    {
        public MarkerAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    [Marker]
    internal sealed class ByteDataAttribute : Attribute
    {
        public readonly byte[] Data;

        /// <summary>
        /// Wraps the single byte in a one-element array, so Data is always an array here.
        /// </summary>
        public ByteDataAttribute(byte a)
        {
            this.Data = new byte[1] { a };
        }

        /// <summary>
        /// Stores the caller's array reference without copying, so later changes to that array show
        /// through Data.
        /// </summary>
        public ByteDataAttribute(byte[] a)
        {
            this.Data = a;
        }
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [Marker]
    internal sealed class ModuleValueAttribute : Attribute
    {
        public readonly int Value;

        public ModuleValueAttribute(int a)
        {
            this.Value = a;
        }
    }

    /// <summary>
    /// Provides information for the assembly.
    /// </summary>
    internal static class AssemblyInfo
    {
        /// <summary>
        /// Builds a new singu on each call; nothing is cached.
        /// </summary>
        public static singu GetInfo()
        {
            return new singu(ahsui.sonji, "Common", 8581, "7.0.8581", ".NET 7.0", gmsgz.bpvnv);
        }
    }
}

/*
 * Declares two internal attributes, a type marker and a module-level integer holder, plus a helper
 * that builds a tgncq from fixed values.
 */
using System;

namespace FileTransferInfo
{
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute
    {
        public InternalMarkerAttribute()
        {
        }
    }

    [InternalMarker]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ModuleLevelAttribute : Attribute
    {
        public readonly int Level;

        public ModuleLevelAttribute(int level)
        {
            Level = level;
        }
    }

    internal static class ProductInfo
    {
        public static tgncq GetProductVersion()
        {
            // Each call builds a new instance; nothing is cached.
            return new tgncq((eqyxg)8, "FileTransfer", 9048, "7.0.9048", ".NET 7.0", (cbamz)1);
        }
    }
}

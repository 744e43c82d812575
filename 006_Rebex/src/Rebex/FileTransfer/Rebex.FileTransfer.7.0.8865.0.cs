/*
 * Defines two marker attributes and a static method that returns a new product description for the
 * file transfer module on each call.
 */
using System;
namespace Rebex.FileTransfer
{
    [InternalMarker]
    sealed class InternalMarkerAttribute : Attribute
    {
        public InternalMarkerAttribute()
        {
        }
    }

    [InternalMarker]
    [AttributeUsage (AttributeTargets.Module, AllowMultiple=false, Inherited=false)]
    sealed class ModuleIdAttribute : Attribute
    {
        /// <summary>
        /// Holds the value passed to the constructor, and a module can carry this attribute at most
        /// once.
        /// </summary>
        public readonly int Id;

        public ModuleIdAttribute(int id)
        {
            Id = id;
        }
    }

    static class AssemblyProductInfo
    {
        public static Rebex.acghl GetProductInfo()
        {
            return new Rebex.acghl(Rebex.nokwv.FileTransfer, "FileTransfer", 8865,
                "7.0.8865",
                ".NET 7.0",
                Rebex.vdikd.Library);
        }
    }
}

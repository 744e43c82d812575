/*
 * Declares a marker attribute, a module-level attribute holding one integer, and a helper that
 * builds an nkjdc value from fixed build details.
 */
using System;

namespace msvcr
{
    [MarkerAttribute]
    internal sealed class MarkerAttribute : Attribute
    {
        public MarkerAttribute() { }
    }

    /// <summary>
    /// Only one may be placed on a module.
    /// </summary>
    [MarkerAttribute()]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
        sealed class ModuleNumberAttribute : Attribute
    {
        public readonly int Value;
        public ModuleNumberAttribute(int p0) { Value = p0; }
    }

    static class ProductBuildInfo
    {
        public static nkjdc GetProductInfo()
        {
            // Each call builds a new nkjdc from the same constant arguments.
            return new nkjdc(adurn.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET 7.0", deqow.Console);
        }
    }
}

/*
 * Declares two internal attributes and a product-info helper: a parameterless marker attribute,
 * which also tags itself, and a module-level attribute that carries an integer license type.
 * GetProductInfo builds a fixed bcngg record for Telnet.
 */
using System;
using System.Reflection;

using Rebex;
using Rebex.Security.Certificates;

namespace pghaz
{
    /// <summary>
    ///     Marker attribute
    /// </summary>
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute
    {
    }

    /// <summary>
    /// Attribute for determine the license
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [InternalMarker]
    internal sealed class LicenseTypeAttribute : Attribute
    {
        /// <summary>
        /// Assigned only by the constructor and readonly, so it cannot change after the attribute
        /// is created.
        /// </summary>
        public readonly int LicenseType;

        public LicenseTypeAttribute(int licenseType)
        {
            this.LicenseType = licenseType;
        }
    }

    internal static class ProductInfo
    {
        public static bcngg GetProductInfo()
        {
            // Returns a new instance on each call, always built from the same constant arguments.
            return new bcngg(kfnwp.NONE | kfnwp.Telnet, "Telnet", 9448, "7.0.9448", ".NET 7", zbxyk.VISIT);
        }
    }
}

/*
 * Declares two attributes: one that carries no data, and one that tags a module with a single
 * integer, allowed once per module and not inherited.
 */
using System;

namespace basaq
{
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : System.Attribute
    {
        public InternalMarkerAttribute()
        {
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [InternalMarker]
    internal sealed class ModuleIdentifierAttribute : System.Attribute
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public readonly int Identifier;

        public ModuleIdentifierAttribute(int identifier)
        {
            this.Identifier = identifier;
        }
    }
}

using System;

namespace TelnetInternals
{
    /// <summary>Marker attribute applied to internal types.</summary>
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute
    {
        /// <summary>
        /// Parameterless so the attribute can be applied without arguments, including to its own
        /// declaration above.
        /// </summary>
        public InternalMarkerAttribute()
        {
        }
    }

    /// <summary>Module-level attribute carrying a single integer value.</summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [InternalMarker]
    internal sealed class ModuleValueAttribute : Attribute
    {
        /// <summary>
        /// Read-only after construction; one instance per module because multiple applications are
        /// disallowed.
        /// </summary>
        public readonly int Value;

        public ModuleValueAttribute(int value)
        {
            this.Value = value;
        }
    }
}

/*
 * Declares an attribute that stores one integer and can be applied at most once per module.
 */
using System;

namespace ProductSetup
{
    [InternalMarker]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ModuleNumberAttribute : Attribute
    {
        /// <summary>
        /// This is readonly, so it keeps the value passed to the constructor.
        /// </summary>
        public readonly int Value;

        public ModuleNumberAttribute(int value)
        {
            this.Value = value;
        }
    }
}

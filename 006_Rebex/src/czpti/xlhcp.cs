/*
 * Defines an empty marker attribute, applied to itself and to the other type, and a module-level
 * attribute that holds one integer.
 */
using System;
using czpti;

namespace czpti
{
    [MarkerAttribute]
    internal sealed class MarkerAttribute : Attribute
    {
        public MarkerAttribute()
        {
        }
    }

    [MarkerAttribute]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ModuleNumberAttribute : Attribute
    {
        /// <summary>
        /// Readonly, so it keeps the value given to the constructor.
        /// </summary>
        public readonly Int32 Number;

        public ModuleNumberAttribute(Int32 number)
        {
            this.Number = number;
        }
    }
}

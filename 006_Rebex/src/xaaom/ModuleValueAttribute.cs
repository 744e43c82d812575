/*
 * Defines an attribute holding one integer, set in the constructor, allowed once per module and
 * not inherited.
 */
using System;

namespace xaaom {
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [InternalMarker]
    internal sealed class ModuleValueAttribute : Attribute {
        public readonly int Value;

        public ModuleValueAttribute(int value) {
            Value = value;
        }
    }
}

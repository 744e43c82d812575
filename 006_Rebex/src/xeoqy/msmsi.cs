/*
 * Declares two attribute types, each tagged with the marker attribute; the second holds one
 * integer set in its constructor.
 */
using System;

namespace xeoqy
{
    [MarkerAttribute]
    sealed class MarkerAttribute : Attribute
    {
    }

    [MarkerAttribute]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    sealed class ModuleSettingAttribute : Attribute
    {
        public readonly int Value;

        public ModuleSettingAttribute(int value)
        {
            Value = value;
        }
    }
}

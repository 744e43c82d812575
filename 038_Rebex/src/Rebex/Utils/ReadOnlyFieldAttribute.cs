/*
 * Marker attribute that may be applied only to fields and carries no data.
 */
using System;

namespace Rebex.Utils
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class ReadOnlyFieldAttribute : Attribute
    {
        public ReadOnlyFieldAttribute() { }
    }
}

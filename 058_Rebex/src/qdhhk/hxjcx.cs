/*
 * Marker attribute with no data, usable repeatedly on any target and not inherited.
 */
using System;

namespace qdhhk
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class hxjcx : Attribute
    {
        public hxjcx() {}
    }
}

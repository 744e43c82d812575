/*
 * Marker attribute with no data that can only be applied to constructors.
 */
#nullable enable

using System;

namespace qdhhk {
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class zkrqp : Attribute
    {
        public zkrqp() {}
    }
}

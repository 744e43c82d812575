/*
 * Attribute for any target whose string argument is accepted but not stored.
 */
using System;

namespace qdhhk {
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class khopw : Attribute {
        public khopw(string value) {}
    }
}

using System;

namespace Rebex
{
    /// <summary>
    /// Describes how asynchronous variants of a method are provided.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal class AsyncMethodAttribute : Attribute
    {
        public bool IgnoreReturnType;
        public bool EventBasedStyle;
        public bool OldStyleOnly;
        public bool BothStyles;

        /// <summary>
        /// The fields already default to false; every option starts off until the attribute usage
        /// sets it.
        /// </summary>
        public AsyncMethodAttribute()
        {
            IgnoreReturnType = false;
            EventBasedStyle = false;
            OldStyleOnly = false;
            BothStyles = false;
        }
    }
}

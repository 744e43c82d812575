/*
 * Abstract base that stores a required target type for descriptors, throwing ArgumentNullException
 * when it is null.
 */
using System;


namespace euvou
{
    public abstract class TypedDescriptor
    {
        protected TypedDescriptor(System.Type type)
        {
            this.targetType = type ?? throw new ArgumentNullException(nameof(type));
        }

        private readonly System.Type targetType;
        public System.Type TargetType => this.targetType;
    }
}

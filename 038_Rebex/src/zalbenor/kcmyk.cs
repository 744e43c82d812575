/*
 * Builds optional values: Some rejects null and casts a new SomeValue to basvu, None returns the
 * shared basvu<T>.fmael, and SomeValue's Value getter rejects an uninitialized instance.
 */
using System;
using System.Diagnostics;

namespace zalbenor
{
    [DebuggerStepThrough]
    internal abstract class Optional
    {
        public const string NoneText = "<None>";
        public const string SomeFormat = "Some {0}";
        public const string EmptyMessage = "Optional is empty (none).";

        public static basvu<T> Some<T>(T value)
        {
            // Boxing makes this false for every non-null value type, so only null references and
            // empty nullables throw.
            if (object.ReferenceEquals(value, null))
                throw new ArgumentNullException();
            return (basvu<T>)new SomeValue<T>(value);
        }

        public static basvu<T> None<T>()
        {
            return basvu<T>.fmael;
        }

        protected Optional()
        {
        }
    }

    [DebuggerStepThrough]
    internal struct SomeValue<T0>
    {
        // fields

        const string NotInitializedMessage = "Some is not initialized!";

        readonly T0 value;

        // constructors

        public SomeValue(T0 value)
        {
            if (object.ReferenceEquals(value, null))
                throw new ArgumentNullException("value");
            this.value = value;
        }

        public T0 Value
        {
            get
            {
                // The constructor rejects null, so this fires only for a default-created struct
                // with a reference-type T0.
                if (object.ReferenceEquals(value, null))
                    throw new InvalidOperationException(NotInitializedMessage);
                return value;
            }
        }
    }

    [DebuggerStepThrough]
    internal struct NoneValue
    {
        /// <summary>
        /// Never assigned, so it holds the default NoneValue.
        /// </summary>
        public readonly static NoneValue Instance;

        static NoneValue()
        {
        }
    }
}

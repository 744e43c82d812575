using System;
using System.Diagnostics;

namespace hpeju
{
    /// <summary>
    /// Holds a single value of type <typeparamref name="T0"/>.
    /// </summary>
    [DebuggerStepThrough]
    internal struct OptionalSome<T0>
    {
        const string NotInitializedMessage = "Some is not initialized!";
        readonly T0 value;

        /// <summary>
        /// Initializes a new instance of the structure to the specified value.
        /// </summary>
        public OptionalSome(T0 value)
        {
            // Assigning the default struct first lets the constructor throw before the field is
            // set.
            this = new OptionalSome<T0>();

            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            this.value = value;
        }

        /// <summary>
        /// Gets the contained value.
        /// </summary>
        /// <exception cref="InvalidOperationException">No value is contained.</exception>
        public T0 Value
        {
            get
            {
                // A default-constructed struct skips the constructor check, so a null field here
                // means no value was ever stored.
                if (this.value == null)
                {
                    throw new InvalidOperationException(NotInitializedMessage);
                }

                return this.value;
            }
        }
    }

    /// <summary>
    /// Marker for an optional without a value.
    /// </summary>
    [DebuggerStepThrough]
    internal struct OptionalNone
    {
        /// <summary>
        /// The single empty marker.
        /// </summary>
        public static readonly OptionalNone Value;

        /// <summary>
        /// The empty static constructor keeps the Value field initialised by the runtime before
        /// first use.
        /// </summary>
        static OptionalNone()
        {
        }
    }
}

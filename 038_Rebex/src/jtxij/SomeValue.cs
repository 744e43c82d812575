#pragma warning disable 1591

namespace jtxij
{
    /// <summary>
    /// Provides typed variant of optional value.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal struct SomeValue<T0>
    {
        /// <summary>
        /// Message of exception thrown on get when this instance is not initialized.
        /// </summary>
        private const string NotInitializedMessage = "Some is not initialized!";

        /// <summary>
        /// Initializes a new instance of this type.
        /// </summary>
        public SomeValue(T0 value)
        {
            // Null is refused here so that a null field can only mean the struct was never
            // constructed.
            if ((object)value == null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            this.value = value;
        }

        /// <summary>
        /// Gets the backing value or throws exception if optional is set to None.
        /// </summary>
        public T0 Value
        {
            get
            {
                // A default-constructed struct skips the constructor and holds default(T0), so a
                // null field marks an uninitialized instance rather than a stored value.
                if ((object)value == null)
                {
                    throw new global::System.InvalidOperationException(NotInitializedMessage);
                }

                return value;
            }
        }

        /// <summary>
        /// Field used to hold the Some value.
        /// </summary>
        private readonly T0 value;
    }
}

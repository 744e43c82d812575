namespace jtxij
{
    /// <summary>
    /// Provides static methods for creating and working with instances of the Optional types.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal abstract class Optional
    {
        /// <summary>
        /// Default optional value representation.
        /// </summary>
        public const string NoneText = "<None>";

        /// <summary>
        /// Default some optional value representation.
        /// </summary>
        public const string SomeFormat = "Some {0}";

        /// <summary>
        /// Default optional value exception.
        /// </summary>
        public const string EmptyMessage = "Optional is empty (none).";

        /// <summary>
        /// Creates a new Some type variant instance with the given value
        /// </summary>
        public static tdsnd<T> Some<T>(T value)
        {
            // Casting to object lets one null check serve every T; for a non-nullable value type
            // the test is never true, so only references and empty nullables are rejected.
            if ((object)value == null)
            {
                throw new global::System.ArgumentNullException();
            }

            // Relies on a conversion from SomeValue<T> to tdsnd<T>, since the constructor already
            // repeats the null check.
            return new SomeValue<T>(value);
        }

        /// <summary>
        /// Creates a new None type variant instance.
        /// </summary>
        public static tdsnd<T> None<T>()
        {
            // Every call for the same T returns the one shared uqdcv field, so no new instance is
            // made.
            return tdsnd<T>.uqdcv;
        }
    }
}

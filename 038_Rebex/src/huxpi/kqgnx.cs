namespace huxpi
{
    /// <summary>
    /// Empty methods that let a parameter be named as used without changing behaviour.
    /// </summary>
    internal class kqgnx
    {
        /// <summary>
        /// Informs Code Analysis that the argument is deliberately unused.
        /// </summary>
        /// <remarks>
        /// http://blogs.msdn.com/codeanalysis/archive/2009/01/07/suggestion-mechanism-to-suppress-unused-parameter-warning-be-a-no-op.aspx
        /// </remarks>
        public static void htmxi(object value)
        {
        }

        /// <summary>
        /// Informs Code Analysis that the argument is deliberately unused.
        /// </summary>
        public static void bjroi(params object[] values)
        {
        }
    }
}

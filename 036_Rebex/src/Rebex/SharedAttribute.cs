namespace Rebex
{
    /// <summary>
    /// <para>Internal-use-only type.</para>
    /// </summary>
    internal class SharedAttribute : System.Attribute
    {
        /// <summary>
        /// The flag is accepted and not stored.
        /// </summary>
        public SharedAttribute(bool del)
        {}
    }
}

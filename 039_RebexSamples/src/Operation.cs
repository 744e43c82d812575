namespace Rebex.Samples
{
    /// <summary>
    /// Represents the sample operation.
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// Perform encrypt operation.
        /// </summary>
        Encrypt,

        /// <summary>
        /// Perform decrypt operation.
        /// </summary>
        Decrypt
    }
}

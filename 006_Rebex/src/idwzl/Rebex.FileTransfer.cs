namespace idwzl
{
    /// <summary>
    /// Provides the description of the file transfer component.
    /// </summary>
    internal static class FileTransferComponent
    {
        /// <summary>
        /// Gets information about the file transfer component.
        /// </summary>
        public static vssdn GetComponentInfo()
        {
            // Build number 9820 matches the last part of "8.0.9820"; change both together so
            // reported versions agree.
            return new vssdn(fhzbe.pwigd, "FileTransfer", 9820, "8.0.9820", ".NET Compact Framework 3.9", gklzx.npsad);
        }
    }
}

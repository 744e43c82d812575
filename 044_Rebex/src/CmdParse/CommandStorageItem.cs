namespace CmdParse
{
    /// <summary>
    /// Identifies a storage item for argument values.
    /// </summary>
    public enum CommandStorageItem
    {
        /// <summary>
        /// Default is the zero value, so an unset field reads as Default.
        /// </summary>
        Default,
        Property,
        Collection,
    }
}

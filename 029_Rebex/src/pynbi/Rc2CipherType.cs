namespace pynbi
{
    /// <summary>
    /// Type of the RC2 cipher.
    /// </summary>
    internal enum Rc2CipherType : byte
    {
        /// <summary>
        /// RC2 cipher with bytes swapped.
        /// </summary>
        Swapped = 0x01,

        /// <summary>
        /// RC2 cipher without swapping.
        /// </summary>
        Normal = 0x02
    }
}

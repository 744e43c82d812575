namespace cyveno
{
    /// <summary>
    /// This exposes a single read-only 64-bit value.
    /// </summary>
    internal interface sueia
    {
        #region Dependencies

        ulong evsgv { get; }


        #endregion
    }
}

namespace aymjo
{
	/// <summary>
	/// An exception type with no message.
	/// </summary>
	internal class yctya : System.Exception
	{
        public yctya()
		{
		}
	}
    internal class ixcio : System.Exception
    {
        /// <summary>
        /// Wraps another exception and takes over its message.
        /// </summary>
        public ixcio(System.Exception innerException) : base(innerException.Message, innerException)
        {
        }
    }
}

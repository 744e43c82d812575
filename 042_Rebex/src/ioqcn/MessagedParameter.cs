namespace ioqcn
{
	/// <summary>
	/// An entity encapsulating a value and a message describing the issue with the value.
	/// </summary>
	internal class MessagedParameter
	{
		/// <summary>
		/// Only the value is held.
		/// </summary>
		public string Value;
	}
}

/*
 * An exception type with the standard constructors that can be rewrapped as an IOException.
 */
namespace zalbenor
{
	public class yoqan : System.Exception
	{
		public yoqan()
		{
		}

		public yoqan(string message)
			: base(message)
		{
		}

		public yoqan(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Returns a new IOException with this exception's message and this exception as its inner
		/// exception.
		/// </summary>
		internal System.IO.IOException qgbmb()
		{
			return new System.IO.IOException(base.Message, this);
		}
	}
}

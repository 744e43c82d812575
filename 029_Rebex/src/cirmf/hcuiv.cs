using System;

namespace cirmf
{
	/// <summary>
	/// Contains data for the protocol data events.
	/// </summary>
	public class hcuiv : EventArgs
	{
		private readonly byte[] data;
		private readonly int messageCode;

		/// <summary>
		/// Returns the array containing the bytes of the buffer.
		/// </summary>
		/// <returns>The data received.</returns>
		public byte[] oheyz()
		{
			// The stored array itself is returned, so changes made by the caller are visible to
			// every later reader.
			return data;
		}

		/// <summary>
		/// Gets the count of the bytes received.
		/// </summary>
		/// <value>Amount of data received.</value>
		public int cuuah { get => data.Length; }

		/// <summary>
		/// Gets the message code passed to this instance.
		/// </summary>
		/// <value>Message code.</value>
		public int graae { get => messageCode; }


		/// <summary>
		/// Initializes an instance of the <see cref="hcuiv"/> class.
		/// </summary>
		/// <param name="messageCode">Message code.</param>
		/// <param name="buffer">Byte array data.</param>
		/// <param name="offset">The first array element to copy.</param>
		/// <param name="length">Number of data bytes.</param>
		internal hcuiv(int messageCode, byte[] buffer, int offset, int length)
		{
			this.messageCode = messageCode;
			// The bytes are copied so later reuse of the caller's buffer does not change the event
			// data. With a length of 0 the array is empty.
			this.data = new byte[length];

			// copy byte array
			Array.Copy(buffer, offset, data, 0, length);
		}
	}
}

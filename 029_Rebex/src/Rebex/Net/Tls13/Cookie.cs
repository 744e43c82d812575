/*
 * Wraps the byte segment of a handshake cookie; construction refuses a null segment but accepts an
 * empty one.
 */
namespace Rebex.Net.Tls13
{
	using System;

	internal struct Cookie
	{
		[DebuggerDisplayByDefault]
		private ArraySegment<byte> value;

		public Cookie(ArraySegment<byte> value)
			: this()
		{
			if (value.IsNull)
			{
				throw new ArgumentNullException("value");
			}

			this.value = value;
		}

		public ArraySegment<byte> Value
		{
			get { return this.value; }
		}
	}
}

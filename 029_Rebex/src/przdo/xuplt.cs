/*
 * Extension methods write a message's three fields, or a byte view that may be chained, into an
 * snwfy stream.
 */
using Rebex;
namespace przdo
{
	internal static class xuplt
	{
		/// <summary>
		/// Writes the message fields.
		/// </summary>
		public static void ldszm(this snwfy stream, fenzl msg)
		{
			stream.olsyd(msg.lsfsr);
			stream.olsyd(msg.xsodo);
			stream.olsyd(msg.zuqri);
		}

		/// <summary>
		/// Writes the buffer.
		/// </summary>
		public static void bknpl(this snwfy stream, ArrayView<byte> buffer)
		{
			if (buffer.IsEmpty)
				return;
			// A chained view is written one part at a time through recursion, in enumeration
			// order.
			if (buffer.IsContiguous)
				stream.vpsko(buffer.Array, buffer.Offset, buffer.Length);
			else
				foreach (var part in buffer.Chained)
					bknpl(stream, part);
		}
	}
}

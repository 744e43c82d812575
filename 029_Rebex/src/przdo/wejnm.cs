/*
 * A handshake message with no body: annko is just the header size, so cqehq writes only the type
 * byte and a zero length.
 */
using Rebex.IO;
using Rebex.Net;

namespace przdo
{
	/// <summary>
	/// Hello request message struct.
	/// </summary>
	internal class wejnm : uzhry
	{
		public override int annko
		{
			get
			{
				return 4;
			}
		}

		public override void cqehq(byte[] buffer, int offset)
		{
			base.cqehq(buffer, offset);
		}

		public wejnm(byte[] buffer, int offset, int count)
		  : base(HandshakeType.HelloRequest)
		{
		}

		public wejnm()
		  : base(HandshakeType.HelloRequest)
		{
		}
	}
}

using System;

namespace Rebex.Net
{
	// http://isi.edu/in-notes/rfc2246.txt
	// 7.4. Handshake protocol

	// 7.4.1.1. Hello request
	/// <exclude/>
	internal class HelloRequest : Handshake
	{
		// fragment length
		public override int Length
		{
			// The message is the header only, with a zero payload length.
			get { return 4; }
		}

		// copy fragment content into a buffer
		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);
		}

		// construct new message
		public HelloRequest(byte[] buffer, int offset, int length) : base(HandshakeType.HelloRequest)
		{
		}

		// construct new message
		public HelloRequest() : base(HandshakeType.HelloRequest)
		{
		}
	}
}

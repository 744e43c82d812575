namespace Rebex.Net.Tls.Messages;

/// <summary>Hello request message.</summary>
internal class HelloRequest : HandshakeMessage
{
	/// <summary>
	/// Only the four-byte header is written, so the encoded body length is zero.
	/// </summary>
	public override int MessageLength => 4;

	public override void WriteTo(byte[] buffer, int i)
	{
		base.WriteTo(buffer, i);
	}

	/// <summary>Initializes a new instance of <see cref="T:Rebex.Net.Tls.Messages.HelloRequest" />.</summary>
	public HelloRequest(byte[] buffer, int i, int n)
		: base(HandshakeType.HelloRequest)
	{
	}

	/// <summary>Initializes a new instance of the <see cref="T:Rebex.Net.Tls.Messages.HelloRequest" /> class.</summary>
	public HelloRequest()
		: base(HandshakeType.HelloRequest)
	{
	}
}

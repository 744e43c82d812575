namespace Rebex.Net.Tls.Messages;

/// <summary>Change cipher spec message.</summary>
internal class ChangeCipherSpecMessage : Pdu
{
	/// <summary>
	/// The body is one byte of value 1 with no handshake header, so the length is 1.
	/// </summary>
	public override int MessageLength => 1;

	public override void WriteTo(byte[] buffer, int i)
	{
		buffer[i] = 1;
	}

	/// <summary>Initializes a new instance of <see cref="T:Rebex.Net.Tls.Messages.ChangeCipherSpecMessage" />.</summary>
	public ChangeCipherSpecMessage()
		: base(PduType.ChangeCipherSpec)
	{
	}

	/// <summary>Shared instance of the message.</summary>
	public static readonly ChangeCipherSpecMessage Instance = new ChangeCipherSpecMessage();
}

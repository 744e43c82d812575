using Rebex.IO;

namespace ollck;

/// <summary>
/// Writes a cnryh message, and reads one back from a yiuvx byte sequence.
/// </summary>
internal interface IMessageSerializer : System.IDisposable
{
	void Write(cnryh message);

	cnryh Read(yiuvx<byte> data);
}

/*
 * Stream over a single numbered channel. Its Write overloads take either a raw array slice or
 * urpyx<byte> data, with an optional dataType and zcciv token. Close carries an optional exit
 * status.
 */
namespace swhhl {
internal interface IChannelStream {
	bool IsClosed { get; }
	int ChannelId { get; }
	zeodo<int> Read(byte[] buffer, int offset, int count);
	zeodo<int> Write(int dataType, byte[] buffer, int offset, int count);
	zeodo<int> Write(int dataType, urpyx<byte> data);
	zeodo<int> Write(int dataType, urpyx<byte> data, zcciv ct);
	zeodo<int> Write(urpyx<byte> data);
	zeodo<int> Write(urpyx<byte> data, zcciv ct);
	smsua SendEof();
	smsua Close(System.Nullable<int> exitStatus);
	smsua Flush();
	string Name { get; }
}
}

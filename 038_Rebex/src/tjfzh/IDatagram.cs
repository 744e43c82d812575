// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Begin, CopyTo, Complete and Protect act on one datagram; CreateNext returns another from a
	/// zlywt series, final flag and payload size.
	/// </summary>
	internal interface IDatagram
	{
		void Begin(zlywt series, bool final, int payloadSize);
		IDatagram CreateNext(zlywt series, bool final, int payloadSize);
		void CopyTo(byte[] buffer, int offset, int size);
		void Complete();
		void Protect(hhrtm key);
	}
}

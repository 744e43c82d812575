namespace przdo
{
	/// <summary>
	/// An ASN.1 value that the decoder fills (egoam, then rledk or vszwr as content arrives, then
	/// qqtyr) and that writes itself to an encoder (xshbp).
	/// </summary>
	public interface xhzls
	{
		void egoam(ydwri tag, bool isConstructed, int length);

		xhzls rledk(ydwri tag, bool isConstructed, int index);

		void vszwr(byte[] buffer, int offset, int count);

		void qqtyr();

		void xshbp(qiytt writer);
	}
}

namespace tzguv
{
	/// <summary>
	/// An ASN.1 value that the decoder fills (nilog, then ecuha or bgiyw as content arrives, then
	/// hkgcg) and that writes itself to an encoder (wgofq).
	/// </summary>
	internal interface xlbgj
	{
		void nilog(xkjxt tag, bool constructed, int index);

		xlbgj ecuha(xkjxt tag, bool constructed, int index);

		void bgiyw(byte[] buffer, int offset, int count);

		void hkgcg();

		void wgofq(nlmwj writer);
	}
}

namespace egurq
{
	internal interface irhtc
	{
		/// <summary>
		/// oneow takes the same arguments plus a TlsProtocolVersion value.
		/// </summary>
		rjtbw<ujxbk> myzjv(rncag<byte> p0, eojec p1, kytnk<kkzwa> p2, mrqpf p3);

		rjtbw<ujxbk> oneow(rncag<byte> p0, eojec p1, TlsProtocolVersion p2, kytnk<kkzwa> p3, mrqpf p4);
	}
}

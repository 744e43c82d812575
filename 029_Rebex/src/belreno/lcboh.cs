using Rebex.Net.Tls13;

namespace belreno
{
    interface lcboh
    {
        /// <summary>
        /// dgbwy adds an explicit TlsProtocolVersion version; bmlde takes none.
        /// </summary>
        ofnxv<rezmb> bmlde(mtyfy<byte> header, jqpyt type, bvdmk<fvygq> decryptor, ixvyg sequence);

        ofnxv<rezmb> dgbwy(mtyfy<byte> header, jqpyt type, TlsProtocolVersion version, bvdmk<fvygq> decryptor, ixvyg sequence);
    }
}

/*
 * Writes ASN.1 headers from a tag, a constructed flag and a length, then content bytes or values,
 * and can open child writers for nested content.
 */
namespace ojdnq;
internal interface IAsn1Writer
{
    void WriteHeader(Asn1Tag tag, bool constructed, int length);
    IAsn1Writer CreateChild(Asn1Tag tag, bool constructed, int length);
    void WriteContent(byte[] buffer, int offset, int count);
    void Close();
    void WriteValue(ofjrg value);
}

/*
 * Writes ASN.1 tags, raw bytes and nlmwj nodes. BeginNested returns a further IAsn1Writer for a
 * nested element.
 */
namespace tzguv;

internal interface IAsn1Writer
{
    void WriteTag(Asn1Tag tag, bool constructed, int length);
    IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int capacity);
    void WriteBytes(byte[] buffer, int offset, int count);
    void End();
    void WriteNode(nlmwj node);
}

/*
 * Contract for ASN.1 writers that receive an element through begin, child, data and end calls and
 * later encode themselves into a context.
 */
namespace Asn1
{
    /// <summary>
    /// Represents the X.680 ASN.1 type.
    /// </summary>
    internal interface IAsn1Writer
    {
        void BeginElement(Asn1Tag tag, bool constructed, int kind);

        IAsn1Writer CreateChild(Asn1Tag tag, bool constructed, int kind);

        void AppendData(byte[] data, int offset, int count);

        void EndElement();

        void Encode(Asn1EncodingContext context);
    }
}

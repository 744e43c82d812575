/*
 * Encodes bytes of one content type into calem records using encryption contexts and a sequence;
 * one overload also fixes the version.
 */
namespace snsrg
{
internal interface IRecordEncoder
{
djsrt<calem> Encode(
ookce<byte> data, TlsContentTypeCode contentType, dfvfy<gnaxi> encryptionContexts, IRecordSequence sequence);

djsrt<calem> Encode(
ookce<byte> data, TlsContentTypeCode contentType, TlsVersionCode version, dfvfy<gnaxi> encryptionContexts, IRecordSequence sequence);
}
}

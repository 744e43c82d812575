/*
 * Record cipher with a write sequence that transforms a header, input and nonce into output and a
 * tag.
 */
namespace swhhl {
internal interface IRecordCipher : IKeyMaterial, System.IDisposable {
	void SetSequence(IWriteSequence sequence);
	int Transform(urpyx<byte> header, urpyx<byte> input, urpyx<byte> nonce, urpyx<byte> output, urpyx<byte> tag);
}
}

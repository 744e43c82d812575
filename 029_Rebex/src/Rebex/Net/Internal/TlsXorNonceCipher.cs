namespace Rebex.Net.Internal
{
	/// <summary>
	/// Base for record ciphers whose nonce is the fixed nonce XORed with the record sequence number.
	/// </summary>
	internal abstract class TlsXorNonceCipher : TlsRecordCipher
	{
		protected readonly byte[] FixedNonce;
		protected readonly byte[] NonceBytes;
		protected readonly byte[] AdditionalData;

		[TranslatedAs]
		protected ArraySlice<byte> NonceBuffer;

		[TranslatedAs]
		protected ArraySlice<byte> AdditionalDataBuffer;

		public TlsXorNonceCipher(byte[] nonce)
		{
			// The array is kept as given rather than copied; it is copied into NonceBytes per
			// record, so it must stay unchanged.
			FixedNonce = nonce;
			NonceBytes = new byte[12];
			NonceBuffer = (ArraySlice<byte>)NonceBytes;
			AdditionalData = new byte[13];
			AdditionalDataBuffer = (ArraySlice<byte>)AdditionalData;
		}
	}
}

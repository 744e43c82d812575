/*
 * Record decryptor that reads header, nonce, input and tag spans, writes an output span and
 * returns an int; SetSequence supplies the wbowz sequence.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface IRecordDecryptor : IRecordProtection, IDisposable
	{
		void SetSequence(wbowz sequence);

		int Decrypt(pwmph<byte> header, pwmph<byte> nonce, pwmph<byte> input, pwmph<byte> tag, pwmph<byte> output);
	}
}

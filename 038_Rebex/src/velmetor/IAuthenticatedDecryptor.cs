/*
 * Authenticated transform for decryption; SetTag supplies the expected tag from a slice of an
 * array.
 */
using System;

namespace velmetor
{
	internal interface IAuthenticatedDecryptor : IAuthenticatedTransform, IDisposable
	{
		void SetTag(byte[] tag, int offset, int count);
	}
}

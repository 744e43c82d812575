/*
 * Authenticated transform for encryption; GetTag writes the tag into an array at an offset and
 * returns an int.
 */
using System;

namespace velmetor
{
	internal interface IAuthenticatedEncryptor : IAuthenticatedTransform, IDisposable
	{
		int GetTag(byte[] tag, int offset);
	}
}

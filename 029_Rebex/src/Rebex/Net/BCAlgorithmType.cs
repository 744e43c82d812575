/*
 * A singleton whose explicit interface method resets a TLS context's user object to the context's
 * default, rejecting a null context.
 */
using System;

namespace Rebex.Net
{
	internal class BCAlgorithmType : SignatureHashAlgorithmIdNameType
	{
		private BCAlgorithmType()
		{
		}

		void SignatureHashAlgorithmIdNameType.BindUserObject(TlsContext tlsContext)
		{
			if (tlsContext == null)
			{
				throw new ArgumentNullException(nameof(tlsContext));
			}

			tlsContext.UserObject = tlsContext.DefaultUserObject;
		}

		public static readonly BCAlgorithmType zero = new BCAlgorithmType();
	}
}

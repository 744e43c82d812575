/*
 * Keeps the PublicKey type as a hidden subclass of PublicKeyInfo. Its public constructors are
 * marked obsolete with the error flag set, so code that calls them does not compile, while the
 * internal constructor still lets the library create instances.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;

namespace lorvinex
{
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public class PublicKey : PublicKeyInfo
	{
		[Obsolete("This class has been deprecated and will be removed. Use PublicKeyInfo class instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public PublicKey()
		{
		}

		/// <summary>
		/// The parameter only separates this overload from the public parameterless constructor;
		/// its value is ignored.
		/// </summary>
		internal PublicKey(bool dummy)
		{
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This class has been deprecated and will be removed. Use PublicKeyInfo class instead.", true)]
		public PublicKey(RSAParameters parameters) : base(parameters)
		{
		}

		[Browsable(false)]
		[Obsolete("This class has been deprecated and will be removed. Use PublicKeyInfo class instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PublicKey(DSAParameters parameters) : base(parameters)
		{
		}
	}
}

using Rebex.Security.Certificates;

namespace irekm
{
	/// <summary>
	/// Accepts only unpadded-mode parameters; legacy hashes are further limited by key size.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal class czbej : ylidd
	{
		public override bool umkkg(lmiqn parameters)
		{
			// Any mode other than None is rejected before the hash is even looked at.
			if (parameters.lutms != lspaw.None)
			{
				return false;
			}

			switch (parameters.rzeps)
			{
				case SignatureHashAlgorithm.MD5:
				case SignatureHashAlgorithm.SHA1:
				case SignatureHashAlgorithm.MD4:

					// Legacy hashes are allowed only up to 2048-bit keys, so a 3072-bit key
					// returns false here.
					return (KeySize <= 2048);

				case SignatureHashAlgorithm.SHA256:
				case SignatureHashAlgorithm.SHA384:
				case SignatureHashAlgorithm.SHA512:

					// SHA-2 hashes are accepted at any key size.
					return true;

				default:
					return false;
			}
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="czbej"/> class using a algorithmDescriptor.
        /// </summary>
        /// <param name="algorithmDescriptor">The descriptor of the algorithm.</param>
        public czbej(fukzb algorithmDescriptor)
            : base(algorithmDescriptor)
        {
        }
    }
}

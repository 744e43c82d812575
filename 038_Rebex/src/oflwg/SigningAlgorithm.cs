namespace oflwg
{
	// Wrapper around the CNG algorithm handle retrieved by
	// BCryptOpenAlgorithmProvider for signing (creating or verifying a signature).
	internal class SigningAlgorithm : ibfhi, aewgu, knsnn
	{
		public SigningAlgorithm(eagty context)
			: base(context)
		{
		}

		// Returns true if the specified hash algorithm is supported by this key.
		public override bool nweun(qbbum hashAlg)
		{
			rlfkb();
			// Every hash of kind qtcpd is allowed except the combined MD5SHA1.
			return hashAlg.kbckq == vdstn.qtcpd &&
				   hashAlg.qeeje != Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
		}

		public virtual byte[] hproa(byte[] hash, qbbum hashAlg)
		{
			rlfkb();
			return megcy(hash, hashAlg);
		}

		public virtual bool veqax(byte[] hash, byte[] sigValue, qbbum hashAlg)
		{
			rlfkb();
			return jmqmt(hash, sigValue, hashAlg);
		}

	}
}

namespace tzguv
{
	/// <summary>
	/// Represents <b>IssuerAndSerialNumber</b> type.
	/// </summary>
	internal class ensrk : xlbgj // see RFC 5652
	{
		/// <summary>
		/// <i>issuer</i>.
		/// </summary>
		private hudli issuerName;

		/// <summary>
		/// <i>serial number</i>.
		/// </summary>
		private qrpxo serialNumber;

		/// <summary>
		/// Initializes a new instance of the <see cref="ensrk" /> class.
		/// </summary>
		public ensrk()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ensrk"/> class
		/// with an issuer and serial number.
		/// </summary>
		/// <param name="issuer">Issuer distinguished name.</param>
		/// <param name="serial">Serial number.</param>
		public ensrk(bffmj issuer, byte[] serial)
		{
			// Both parts come from the arguments. The default constructor leaves them null until
			// decoding fills them.
			issuerName = new hudli(issuer);
			serialNumber = new qrpxo(serial);
		}

		/// <summary>
		/// Gets the identifier's issuer (DN).
		/// </summary>
		/// <returns>The identifier's issuer (DN).</returns>
		public bffmj ezuej
		{
			get
			{
				// Requires issuerName to be set, by the two-argument constructor or by decoding.
				return issuerName.kilgu;
			}
		}

		/// <summary>
		/// Gets the identifier's serial number.
		/// </summary>
		/// <returns>The identifier's serial number (starts with the most significant bits).</returns>
		public byte[] kkyzm
		{
			get
			{
				return serialNumber.egvkl;
			}
		}

		void xlbgj.nilog(xkjxt kind, bool flag, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, kind, flag);
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Decoding order is fixed: tag 0 gives the issuer, tag 1 the serial number, and any
			// other tag null.
			switch (tag)
			{
			case 0:
				issuerName = new hudli();
				return issuerName;
			case 1:
				serialNumber = new qrpxo();
				return serialNumber;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] data, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
			// Both parts are required; a decoded value missing either is rejected.
			if (issuerName == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Subject identifier does not contain an issuer.");
			}
			if (serialNumber == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Subject identifier does not contain a serial number.");
			}
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// Written with obqao and fcdgo, in the same issuer-then-serial order that ecuha
			// expects.
			writer.obqao(xkjxt.fcdgo, new xlbgj[] { issuerName, serialNumber });
		}
	}
}

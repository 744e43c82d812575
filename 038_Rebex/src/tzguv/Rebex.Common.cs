namespace tzguv
{
	internal class ydkun : sjczh<qnbce>, xlbgj
	{
		public ydkun()
			: base(xkjxt.thsgm)
		{
		}

		xlbgj xlbgj.ecuha(xkjxt p0, bool p1, int p2)
		{
			// Every child, whatever its index, creates and appends a new entry, so entries keep
			// their encoded order.
			qnbce item = new qnbce();
			pnlnd.Add(item);
			return item;
		}
	}

	/// <summary>
	///     RC2 parameters: the parameter version encoding the effective key length, and the IV.
	/// </summary>
	internal class dwuea : xlbgj
	{
		private readonly qrpxo version;

		private readonly bzbqi iv;

		/// <summary>
		///     Initializes a new instance of the <see cref="dwuea" /> class.
		/// </summary>
		public dwuea()
		{
			version = new qrpxo();
			iv = new bzbqi();
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="dwuea" /> class.
		/// </summary>
		/// <param name="keyBits">The effective key length in bits (40, 64 or 128).</param>
		/// <param name="initializationVector">The IV.</param>
		public dwuea(int keyBits, byte[] initializationVector)
		{
			switch (keyBits)
			{
			case 40:
				// The stored value is a code, not the key length, and the getter maps it back, so
				// both tables must change together. For example, 64 is stored as 120 and reads
				// back as 64.
				keyBits = 160;
				break;
			case 64:
				keyBits = 120;
				break;
			case 128:
				keyBits = 58;
				break;
			default:
				throw new System.Security.Cryptography.CryptographicException("Invalid RC2 key length encountered.");
			}
			version = new qrpxo(keyBits);
			iv = new bzbqi(initializationVector, true);
		}

		/// <summary>
		///     Gets the effective key length in bits.
		/// </summary>
		public int yjhcq
		{
			get
			{
				int parameterVersion = version.unfih();
				// Any code other than 120, 58 or 160 throws, including one set without passing
				// through the checked constructor.
				switch (parameterVersion)
				{
				case 120:
					return 64;
				case 58:
					return 128;
				}
				if (parameterVersion == 160)
				{
					return 40;
				}
				throw new System.Security.Cryptography.CryptographicException("Invalid RC2 key length encountered.");
			}
		}

		/// <summary>
		///    Gets the IV.
		/// </summary>
		public byte[] atihf => iv.egvkl;

		void xlbgj.nilog(xkjxt p0, bool p1, int p2)
		{
			tsujt.xjvyx(xkjxt.fcdgo, p0, p1);
		}

		xlbgj xlbgj.ecuha(xkjxt p0, bool p1, int p2)
		{
			// Child index 0 is the version and 1 is the IV, matching the write order in wgofq. Any
			// other index yields null.
			switch (p2)
			{
			case 0:
				return version;
			case 1:
				return iv;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] p0, int p1, int p2)
		{
		}

		void xlbgj.hkgcg()
		{
		}

		void xlbgj.wgofq(nlmwj p0)
		{
			p0.sujts();
			// Keep version before IV so the written order matches the child indices in ecuha.
			p0.bybgd(new xlbgj[2] { version, iv });
			p0.foapr();
		}
	}

	/// <summary>
	///     Authenticated encryption parameters: the nonce and the ICV length.
	/// </summary>
	internal class bilpd : xlbgj
	{
		private readonly bzbqi nonce;

		private readonly qrpxo icvLength;

		/// <summary>
		///     Initializes a new instance of the <see cref="bilpd" /> class.
		/// </summary>
		public bilpd()
		{
			nonce = new bzbqi();
			icvLength = new qrpxo();
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="bilpd" /> class.
		/// </summary>
		/// <param name="nonceBytes">The nonce.</param>
		/// <param name="icvLen">The ICV length (12 to 16).</param>
		public bilpd(byte[] nonceBytes, int icvLen)
		{
			if (icvLen < 12 || icvLen > 16)
			{
				throw new System.Security.Cryptography.CryptographicException("Invalid ICVlen encountered.");
			}
			nonce = new bzbqi(nonceBytes);
			icvLength = new qrpxo(icvLen);
		}

		/// <summary>
		///     Gets the ICV length.
		/// </summary>
		public int ncsdr
		{
			get
			{
				int length = icvLength.unfih();
				// This repeats the constructor's range check because an instance built with the
				// parameterless constructor gets its value without that check.
				if (length < 12 || length > 16)
				{
					throw new System.Security.Cryptography.CryptographicException("Invalid ICVlen encountered.");
				}
				return length;
			}
		}

		/// <summary>
		///    Gets the nonce.
		/// </summary>
		public byte[] qekhb => nonce.egvkl;

		void xlbgj.nilog(xkjxt p0, bool p1, int p2)
		{
			tsujt.xjvyx(xkjxt.fcdgo, p0, p1);
		}

		xlbgj xlbgj.ecuha(xkjxt p0, bool p1, int p2)
		{
			// Index 0 is the nonce and 1 is the ICV length, matching wgofq. Other indices yield
			// null.
			switch (p2)
			{
			case 0:
				return nonce;
			case 1:
				return icvLength;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] p0, int p1, int p2)
		{
		}

		void xlbgj.hkgcg()
		{
		}

		void xlbgj.wgofq(nlmwj p0)
		{
			p0.sujts();
			p0.bybgd(new xlbgj[2] { nonce, icvLength });
			p0.foapr();
		}
	}
}

namespace tzguv
{
	/// <summary>
	/// Represents an implicitly specified signer ID (either <see cref="ensrk"/>,
	/// <see cref="bzbqi"/> or <see cref="djqxw"/>.
	/// </summary>
	internal class zyfqz : xlbgj // see RFC 5652
	{
		/// <summary>
		/// Contains issuer and serial number.
		/// </summary>
		private ensrk issuerAndSerial;

		/// <summary>
		/// Contains subject key identifier.
		/// </summary>
		private bzbqi keyIdentifier;

		/// <summary>
		/// Contains originator public key.
		/// </summary>
		private djqxw originatorKey;

		/// <summary>
		/// The component selected while decoding.
		/// </summary>
		private xlbgj selected;

		/// <summary>
		/// Gets SignerIdentifier which could be <see cref="ensrk"/>,
		/// <see cref="bzbqi"/> or <see cref="djqxw"/>.
		/// </summary>
		/// <returns><see cref="ensrk"/>, <see cref="bzbqi"/> or
		/// <see cref="djqxw"/>.</returns>
		public zviuo dkpub()
		{
			// At most one field is set by nilog, so the order of checks only matters for a reused
			// instance.
			if (issuerAndSerial != null)
			{
				return new zviuo(issuerAndSerial);
			}
			if (keyIdentifier != null)
			{
				return new zviuo(keyIdentifier);
			}
			if (originatorKey != null)
			{
				return new zviuo(originatorKey);
			}
			return null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="zyfqz"/> class.
		/// </summary>
		public zyfqz()
		{
		}

		void xlbgj.nilog(xkjxt kind, bool flag, int tag)
		{
			// Tag 0 decodes issuerAndSerial directly. Tag 65536 wraps the key identifier with 0
			// and igfls, and tag 65537 wraps the originator key with 1 and fcdgo. Other tags go to
			// ynitv.achkn.
			tsujt.xjvyx(xkjxt.rxdxi, kind, flag);
			switch (tag)
			{
			case 0:
				selected = issuerAndSerial = new ensrk();
				break;
			case 65536:
				keyIdentifier = new bzbqi();
				selected = new dltpa(keyIdentifier, 0, xkjxt.igfls);
				break;
			case 65537:
				originatorKey = new djqxw();
				selected = new dltpa(originatorKey, 1, xkjxt.fcdgo);
				break;
			default:
				selected = ynitv.achkn;
				break;
			}
			// Forwarding lets the chosen component run its own header checks.
			selected.nilog(kind, flag, tag);
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Before nilog runs, selected is null, so children are refused and content or
			// validation is ignored.
			if (selected != null)
			{
				return selected.ecuha(kind, flag, tag);
			}
			return null;
		}

		void xlbgj.bgiyw(byte[] data, int offset, int count)
		{
			if (selected != null)
			{
				selected.bgiyw(data, offset, count);
			}
		}

		void xlbgj.hkgcg()
		{
			if (selected != null)
			{
				selected.hkgcg();
			}
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// Requires selected, which only decoding sets; the class has no constructor that fills
			// it.
			selected.wgofq(writer);
		}
	}
}

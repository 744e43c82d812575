/*
 * Holds one recipient entry of an encrypted message: wflvr is the abstract contract, sfzij a
 * concrete entry holding several per-recipient encrypted keys (omxtt, a list of cidti), and cidti
 * one key with its identifier. The xlbgj members act as read hooks: nilog checks the tag, ecuha
 * returns the object to fill for each child by position, and hkgcg validates and derives values
 * once all children are read. wgofq writes the fields back in parse order. lgszf must run before
 * the members that read the selected key or certificates.
 */
using System.Collections;
using System.Security.Cryptography;

namespace tzguv
{
	public abstract class wflvr
	{
		/// <summary>
		/// Bound at most once through mrhqr and exposed by hrykk.
		/// </summary>
		private ckzxy message;

		public abstract zviuo vxwtt { get; }

		// Key encryption algorithm.
		public abstract qnbce mxlhl { get; }

		public abstract byte[] zbzfl { get; }

		public abstract nlvws aorwh { get; }

		public abstract fokqi gxqbu { get; }

		internal abstract void lgszf(vskma store, opmxf options);

		internal abstract byte[] occpa(bool first, bool second);

		internal abstract bool xucaq(bool flag);

		internal abstract bool snzqn { get; }

		internal abstract bool lrcdp();

		internal abstract int effoc
		{
			get;
		}

		internal abstract wflvr hugpo();

		public virtual vkakh rxzsx()
		{
			return null;
		}

		internal ckzxy hrykk => message;

		/// <summary>
		/// A null owner is ignored. A second non-null owner throws, even when it is the same object
		/// as the first.
		/// </summary>
		internal virtual void mrhqr(ckzxy owner)
		{
			if (owner != null)
			{
				if (message != null)
				{
					throw new CryptographicException("The recipient was already associated with another message.");
				}
				message = owner;
			}
		}
	}

	public class sfzij : wflvr, xlbgj
	{
		private qrpxo version;

		private zyfqz originator;

		private zviuo originatorId;

		private bzbqi keyingMaterial;

		private qnbce keyEncryptionAlgorithm;

		private qnbce keyEncryptionAlgorithmCopy;

		private omxtt encryptedKeys;

		private cidti selectedKey;

		private fokqi selectedCertificates = null;

		private byte[] encryptedKey;

		internal sfzij()
		{
		}

		/// <summary>
		/// Copies references only. The keyEncryptionAlgorithmCopy and encryptedKey caches are not
		/// copied, so the clone fills its own on first read.
		/// </summary>
		internal override wflvr hugpo()
		{
			return new sfzij
			{
				version = version,
				originator = originator,
				originatorId = originatorId,
				keyingMaterial = keyingMaterial,
				encryptedKeys = encryptedKeys,
				selectedKey = selectedKey,
				keyEncryptionAlgorithm = keyEncryptionAlgorithm,
				selectedCertificates = selectedCertificates
			};
		}

		/// <summary>
		/// Needs version to have been set while reading.
		/// </summary>
		internal override int effoc => version.unfih();

		public zviuo hyyra => originatorId;

		/// <summary>
		/// Needs lgszf to have chosen selectedKey.
		/// </summary>
		public override zviuo vxwtt => selectedKey.guqnh;

		// Key encryption algorithm.
		public override qnbce mxlhl
		{
			get
			{
				if (keyEncryptionAlgorithm == null)
				{
					return null;
				}
				// Caches the jnske result, so every later read returns that one object rather than
				// the parsed field.
				if (keyEncryptionAlgorithmCopy == null)
				{
					keyEncryptionAlgorithmCopy = keyEncryptionAlgorithm.jnske();
				}
				return keyEncryptionAlgorithmCopy;
			}
		}

		/// <summary>
		/// Clones the selected key bytes once. Later reads return that same cached array.
		/// </summary>
		public override byte[] zbzfl => encryptedKey ?? (encryptedKey = (byte[])selectedKey.yglxb.Clone());

		/// <summary>
		/// Picks the key entry to use. An entry whose first certificate passes vbeis wins at once.
		/// Otherwise the first entry with certificates wins, and failing that the first entry.
		/// Example: entries A (no certificates), B (first fails vbeis) and C (first passes) give C.
		/// With only A and B it gives B with B's certificates. With only A it gives A and no
		/// certificates. An empty list throws.
		/// </summary>
		internal override void lgszf(vskma store, opmxf options)
		{
			cidti found = null;
			fokqi foundCertificates = null;
			for (int index = 0; index < encryptedKeys.Count; index++)
			{
				cidti info = encryptedKeys[index];
				fokqi certificates = info.guqnh.kbxyc(store, options);
				if (certificates != null && certificates.xikrh > 0)
				{
					if (certificates[0].vbeis())
					{
						found = info;
						foundCertificates = certificates;
						break;
					}
					if (foundCertificates == null)
					{
						found = info;
						foundCertificates = certificates;
					}
					continue;
				}
				// An entry without certificates is kept only while nothing has been chosen yet.
				if (found == null)
				{
					found = info;
				}
			}
			if (found == null)
			{
				throw new CryptographicException("No recipients found in RecipientInfo.");
			}
			selectedKey = found;
			selectedCertificates = foundCertificates;
		}

		/// <summary>
		/// This type offers no data for these members: it returns false or null.
		/// </summary>
		internal override bool snzqn => false;

		internal override bool xucaq(bool flag)
		{
			return false;
		}

		internal override byte[] occpa(bool first, bool second)
		{
			return null;
		}

		public override nlvws aorwh
		{
			get
			{
				// Null both before lgszf and when the chosen entry had no certificates.
				if (selectedCertificates == null || selectedCertificates.xikrh == 0)
				{
					return null;
				}
				return selectedCertificates[0];
			}
		}

		public override fokqi gxqbu
		{
			get
			{
				if (selectedCertificates == null || selectedCertificates.xikrh == 0)
				{
					return null;
				}
				return selectedCertificates;
			}
		}

		internal override bool lrcdp()
		{
			nlvws certificate = aorwh;
			// True when there is no certificate, or when jqnxe has the syagz.jzcdg bit set.
			return certificate == null || (certificate.jqnxe() & syagz.jzcdg) != 0;
		}

		void xlbgj.nilog(xkjxt tag, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.rxdxi, tag, constructed);
		}

		xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
		{
			// Each known position creates a fresh field and returns it to be filled. Unknown
			// positions return null.
			switch (index)
			{
			case 0:
				version = new qrpxo();
				return version;
			case 65536:
				originator = new zyfqz();
				return new wmozy(originator, 0);
			case 65537:
				keyingMaterial = new bzbqi();
				return new wmozy(keyingMaterial, 1);
			case 1:
				keyEncryptionAlgorithm = new qnbce();
				return keyEncryptionAlgorithm;
			case 2:
				encryptedKeys = new omxtt();
				return encryptedKeys;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
			// Only originator, algorithm and keys are required. Version and keyingMaterial are not
			// checked here.
			if (originator == null)
			{
				throw new CryptographicException("Originator not found in RecipientInfo.");
			}
			if (keyEncryptionAlgorithm == null)
			{
				throw new CryptographicException("Key encryption algorithm not found in RecipientInfo.");
			}
			if (encryptedKeys == null)
			{
				throw new CryptographicException("Encrypted keys not found in RecipientInfo.");
			}
			originatorId = originator.dkpub();
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			ArrayList items = new ArrayList();
			items.Add(version);
			items.Add(new wmozy(originator, 0));
			// keyingMaterial is optional and is left out when it was not read.
			if (keyingMaterial != null)
			{
				items.Add(new wmozy(keyingMaterial, 1));
			}
			items.Add(keyEncryptionAlgorithm);
			items.Add(encryptedKeys);
			writer.obqao(xkjxt.fcdgo, items);
		}
	}

	class omxtt : sjczh<cidti>, xlbgj
	{
		public omxtt()
			: base(xkjxt.fcdgo)
		{
		}

		xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
		{
			// Every child, whatever its tag, is appended as a new cidti.
			cidti item = new cidti();
			pnlnd.Add(item);
			return item;
		}
	}

	class cidti : xlbgj
	{
		private zviuo identifier;

		private KeyIdentifier keyIdentifier;

		private bzbqi encryptedKey;

		public zviuo guqnh => identifier;

		public byte[] yglxb => encryptedKey.egvkl;

		void xlbgj.nilog(xkjxt tag, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
		}

		xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
		{
			// Position 0 is the plain identifier only while no KeyIdentifier has been read. Once
			// one has, position 0 receives the encrypted key. Position 1 takes the encrypted key
			// only when no KeyIdentifier is present.
			switch (index)
			{
			case 0:
				if (keyIdentifier == null)
				{
					identifier = new zviuo(uajlz.vagqd);
					return identifier.gbrqx();
				}
				encryptedKey = new bzbqi();
				return encryptedKey;
			case 65536:
				keyIdentifier = new KeyIdentifier();
				return new dltpa(keyIdentifier, 0, xkjxt.fcdgo);
			case 1:
				if (keyIdentifier == null)
				{
					encryptedKey = new bzbqi();
					return encryptedKey;
				}
				return null;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
			// Derives identifier from the key identifier, so guqnh is set in either form.
			if (keyIdentifier != null)
			{
				identifier = keyIdentifier.zmihh();
			}
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// Writes the identifier in the form it was read, followed by the encrypted key.
			if (keyIdentifier == null)
			{
				writer.bybgd(new xlbgj[2]
				{
					identifier.gbrqx(),
					encryptedKey
				});
			}
			else
			{
				writer.bybgd(new xlbgj[2]
				{
					new dltpa(keyIdentifier, 0, xkjxt.fcdgo),
					encryptedKey
				});
			}
		}

		private class KeyIdentifier : xlbgj
		{
			private readonly bzbqi keyId = new bzbqi();

			private teyad date;

			private jqlpp other;

			public zviuo zmihh()
			{
				// Returns a new zviuo on each call.
				return new zviuo(keyId);
			}

			void xlbgj.nilog(xkjxt tag, bool constructed, int index)
			{
				tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
			}

			xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
			{
				// keyId is always at position 0. At position 1 the tag decides: xprgp means date
				// and fcdgo means other. Position 2 accepts other only after a date was read.
				switch (index)
				{
				case 0:
					return keyId;
				case 1:
					if (tag == xkjxt.xprgp)
					{
						date = new teyad();
						return date;
					}
					if (tag == xkjxt.fcdgo)
					{
						other = new jqlpp();
						return other;
					}
					return null;
				case 2:
					if (date != null && tag == xkjxt.fcdgo)
					{
						other = new jqlpp();
						return other;
					}
					return null;
				default:
					return null;
				}
			}

			void xlbgj.bgiyw(byte[] buffer, int offset, int count)
			{
			}

			void xlbgj.hkgcg()
			{
			}

			void xlbgj.wgofq(nlmwj writer)
			{
				// keyId comes first. date and other are written only when they were read.
				ArrayList items = new ArrayList();
				items.Add(keyId);
				if (date != null)
				{
					items.Add(date);
				}
				if (other != null)
				{
					items.Add(other);
				}
				writer.obqao(xkjxt.fcdgo, items);
			}
		}
	}
}

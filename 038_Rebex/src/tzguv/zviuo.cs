using System;
using System.Security.Cryptography;

namespace tzguv
{
	/// <summary>
	/// Represents a subject identifier in CMS signature. Either
	/// issuer and serial number, public key or subject key id.
	/// </summary>
	public class zviuo : whgme
	{
		/// <summary>
		/// Contains type of the subject identifier.
		/// </summary>
		[NonSerialized]
		private uajlz identifierType;

		/// <summary>
		/// Issuer and serial number component.
		/// </summary>
		[NonSerialized]
		private ensrk issuerAndSerial;

		/// <summary>
		/// Subject key identifier component.
		/// </summary>
		[NonSerialized]
		private bzbqi keyIdentifier;

		/// <summary>
		/// Originator public key component.
		/// </summary>
		[NonSerialized]
		private djqxw originatorKey;

		/// <summary>
		/// Filled on first access by cloning, then the same array is returned on every later call.
		/// A caller that modifies it changes what later callers see, but not issuerAndSerial.
		/// </summary>
		[NonSerialized]
		private byte[] serialNumberCopy;

		[NonSerialized]
		private byte[] keyIdentifierCopy;

		/// <summary>
		/// identifierType is assigned only after the component is built, so a failing case leaves
		/// no half-set type. dyjfp requires a non-empty subject key identifier, and dtmjd is
		/// refused here.
		/// </summary>
		internal zviuo(nlvws certificate, uajlz subjectIdentifierType)
		{
			switch (subjectIdentifierType)
			{
			case uajlz.vagqd:
				issuerAndSerial = new ensrk(certificate.heayh(), certificate.akaxk());
				break;
			case uajlz.dyjfp:
			{
				byte[] subjectKeyId = certificate.zulcv();
				if (subjectKeyId == null || subjectKeyId.Length == 0)
				{
					throw new CryptographicException("The certificate does not contain a subject key identifier.");
				}
				keyIdentifier = new bzbqi(subjectKeyId, false);
				break;
			}
			case uajlz.dtmjd:
				throw new NotSupportedException("Public key subject identifiers are not supported yet.");
			default:
				throw new ArgumentException("Unsupported subject identifier type.", "subjectIdentifierType");
			}
			identifierType = subjectIdentifierType;
		}

		/// <summary>
		/// Builds an empty component ready for decoding. Unlike the certificate constructor, this
		/// one accepts dtmjd.
		/// </summary>
		internal zviuo(uajlz type)
		{
			identifierType = type;
			switch (identifierType)
			{
			case uajlz.vagqd:
				issuerAndSerial = new ensrk();
				break;
			case uajlz.dyjfp:
				keyIdentifier = new bzbqi();
				break;
			case uajlz.dtmjd:
				originatorKey = new djqxw();
				break;
			default:
				throw new ArgumentException("Unsupported subject identifier type.", "type");
			}
		}

		internal zviuo(ensrk issuerAndSerial)
		{
			this.issuerAndSerial = issuerAndSerial;
			identifierType = uajlz.vagqd;
		}

		internal zviuo(bzbqi keyIdentifier)
		{
			this.keyIdentifier = keyIdentifier;
			identifierType = uajlz.dyjfp;
		}

		internal zviuo(djqxw originatorKey)
		{
			this.originatorKey = originatorKey;
			identifierType = uajlz.dtmjd;
		}

		/// <summary>
		/// issuerAndSerial is returned unwrapped. The key identifier is wrapped with 0 and igfls,
		/// and the originator key with 1 and fcdgo.
		/// </summary>
		internal xlbgj gbrqx()
		{
			switch (identifierType)
			{
			case uajlz.vagqd:
				return issuerAndSerial;
			case uajlz.dyjfp:
				return new dltpa(keyIdentifier, 0, xkjxt.igfls);
			case uajlz.dtmjd:
				return new dltpa(originatorKey, 1, xkjxt.fcdgo);
			default:
				return null;
			}
		}

		/// <summary>
		/// Returns the Microsoft variant of this identifier.
		/// </summary>
		/// <returns>The Microsoft-variant identifier, or <c>null</c> for identifiers
		/// other than issuer and serial number or subject key identifier.</returns>
		internal sgqjz qpelz()
		{
			// An originator key has no counterpart in sgqjz, so it yields null.
			switch (identifierType)
			{
			case uajlz.vagqd:
				return new sgqjz(issuerAndSerial);
			case uajlz.dyjfp:
				return new sgqjz(keyIdentifier);
			default:
				return null;
			}
		}

		/// <summary>
		/// Gets a subject identifier type.
		/// </summary>
		public uajlz wtqqn
		{
			get
			{
				return identifierType;
			}
		}

		/// <summary>
		/// Gets the issuer name component of the subject identifier.
		/// </summary>
		/// <returns>The issuer name component of the subject identifier
		/// or <c>null</c> if the subject identifier does not specify one.</returns>
		public bffmj ztdlh
		{
			get
			{
				if (issuerAndSerial == null)
				{
					return null;
				}
				return issuerAndSerial.ezuej;
			}
		}

		/// <summary>
		/// Gets the serial number component of the subject identifier.
		/// </summary>
		/// <returns>The serial number component of the subject identifier
		/// or <c>null</c> if the subject identifier does not specify one.</returns>
		public byte[] qlkfg
		{
			get
			{
				if (issuerAndSerial == null)
				{
					return null;
				}
				if (serialNumberCopy == null)
				{
					serialNumberCopy = (byte[])issuerAndSerial.kkyzm.Clone();
				}
				return serialNumberCopy;
			}
		}

		/// <summary>
		/// Gets the key identifier component of the subject identifier.
		/// </summary>
		/// <returns>The key identifier component of the subject identifier
		/// or <c>null</c> if the subject identifier does not specify one.</returns>
		public byte[] wmyfx
		{
			get
			{
				if (keyIdentifier == null)
				{
					return null;
				}
				if (keyIdentifierCopy == null)
				{
					keyIdentifierCopy = (byte[])keyIdentifier.egvkl.Clone();
				}
				return keyIdentifierCopy;
			}
		}

		/// <summary>
		/// Gets the originator public key algorithm of the subject identifier.
		/// </summary>
		/// <returns>The originator public key algorithm of the subject identifier
		/// or <c>null</c> if the subject identifier does not specify one.</returns>
		public qnbce dmbaw
		{
			get
			{
				if (originatorKey == null)
				{
					return null;
				}
				return originatorKey.gvgex;
			}
		}

		/// <summary>
		/// Gets the public key component of the subject identifier.
		/// </summary>
		/// <returns>The public key component of the subject identifier
		/// or <c>null</c> if the subject identifier does not specify one.</returns>
		public byte[] xkafv
		{
			get
			{
				if (originatorKey == null)
				{
					return null;
				}
				return originatorKey.pjagx;
			}
		}

		/// <summary>
		/// store is optional and is tried first, then sjxpy.usgdl. A result whose xikrh is 0 counts
		/// as not found, so the method returns either null or a non-empty result.
		/// </summary>
		internal fokqi kbxyc(vskma context, opmxf store)
		{
			fokqi result = null;
			if (store != null)
			{
				result = store.nishi(this, context);
			}
			if (result == null || result.xikrh == 0)
			{
				result = sjxpy.usgdl.nishi(this, context);
			}
			if (result == null || result.xikrh == 0)
			{
				return null;
			}
			return result;
		}
	}
}

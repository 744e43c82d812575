namespace tzguv
{
	/// <summary>
	/// Represents <b>MsIssuerIdentifier</b> type (<b>MICROSOFT</b> variant of <b>SignerIdentifier</b>).
	/// </summary>
	internal class sgqjz
	{
		/// <summary>
		/// <i>issuer and serial number</i>.
		/// </summary>
		private ensrk issuerAndSerial;

		/// <summary>
		/// <i>subject key identifier</i>.
		/// </summary>
		private bzbqi keyIdentifier;

		/// <summary>
		/// An underlying component instance.
		/// </summary>
		private xlbgj component;

		/// <summary>
		/// Initializes a new instance of the <see cref="sgqjz" /> class
		/// with the specified issuer and serial number.
		/// </summary>
		/// <param name="issuer" > An issuer.</param>
		public sgqjz(ensrk issuer)
		{
			// An issuer and serial number is wrapped with tag 0 and a key identifier with tag 2;
			// this variant has no tag 1 form.
			issuerAndSerial = issuer;
			component = new dltpa(issuerAndSerial, 0, xkjxt.fcdgo);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="sgqjz"/> class
		/// with the specified key identifier.
		/// </summary>
		/// <param name="subjectKeyIdentifier">Subject key identifier.</param>
		public sgqjz(bzbqi subjectKeyIdentifier)
		{
			keyIdentifier = subjectKeyIdentifier;
			component = new dltpa(keyIdentifier, 2, xkjxt.igfls);
		}

		/// <summary>
		/// Gets a subject identifier.
		/// </summary>
		/// <returns>Subject identifier representing the issuer and serial number or the key identifier
		/// component of this microsoft-variant of subject identifier. <c>null</c> if there is no component field
		/// set.</returns>
		public zviuo jqplp()
		{
			// Only one field is ever set by the constructors; the order of checks decides if both
			// are.
			if (issuerAndSerial != null)
			{
				return new zviuo(issuerAndSerial);
			}
			if (keyIdentifier != null)
			{
				return new zviuo(keyIdentifier);
			}
			return null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="sgqjz"/> class.
		/// </summary>
		/// <param name="tagId">Tag value.</param>
		public sgqjz(int tagId)
		{
			// Tag 65536 selects issuer and serial number and 65538 selects the key identifier. Any
			// other tag leaves both fields null, so jqplp returns null and lporc returns
			// ynitv.achkn.
			switch (tagId)
			{
			case 65536:
				issuerAndSerial = new ensrk();
				component = new dltpa(issuerAndSerial, 0, xkjxt.fcdgo);
				break;
			case 65538:
				keyIdentifier = new bzbqi();
				component = new dltpa(keyIdentifier, 2, xkjxt.igfls);
				break;
			default:
				component = ynitv.achkn;
				break;
			}
		}

		/// <summary>
		/// Gets an underlying component instance.
		/// </summary>
		/// <returns>An underlying component instance.</returns>
		public xlbgj lporc()
		{
			return component;
		}
	}
}

/*
 * Holds an ASN.1 distribution point name as one of two choices. It is either a full name, a
 * general name collection that is read for URIs and directory names, or a raw relative name. It
 * decodes and encodes this value as an implicitly tagged choice.
 */
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Certificates
{
	internal class DistributionPointName : IAsn1Node
	{
		private GeneralNameCollection _fullName;
		private RawNode _relativeName;
		private IAsn1Node _inner;

		public string Url
		{
			get
			{
				if (_fullName == null)
					return null;

				string[] names = _fullName.GetNames(GeneralNameKind.Uri);
				return names.Length == 0 ? null : names[0];
			}
			// Setting Url discards the relative name and every existing name, leaving a single
			// URI, whereas AddUrl appends to the names already there.
			set
			{
				_relativeName = null;
				_fullName = new GeneralNameCollection();
				_fullName.Add(value, GeneralNameKind.Uri);
			}
		}

		public void AddUrl(string url)
		{
			_relativeName = null;
			if (_fullName == null)
				_fullName = new GeneralNameCollection();

			_fullName.Add(url, GeneralNameKind.Uri);
		}

		public string[] GetUrls()
		{
			return _fullName != null ? _fullName.GetNames(GeneralNameKind.Uri) : null;
		}

		internal DistinguishedName DirectoryName
		{
			get
			{
				if (_fullName == null)
					return null;

				DistinguishedName[] names = _fullName.GetDirectoryNames();
				return names.Length == 0 ? null : names[0];
			}
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Tagged, type, constructed);
			// Position 0x00010000 selects the full name and 0x00010001 the relative name. The type
			// is reset to sequence or set because implicit tagging hides the inner type. All later
			// decoder calls are forwarded to the chosen node.
			switch (position)
			{
				case 0x00010000:
					_inner = _fullName = new GeneralNameCollection();
					type = Asn1Type.Sequence;
					break;
				case 0x00010001:
					_inner = _relativeName = new RawNode();
					type = Asn1Type.Set;
					break;
				default:
					throw new System.Exception();
			}

			_inner.Begin(type, constructed, position);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			return _inner.CreateNode(type, constructed, position);
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
			_inner.GrowNode(buffer, offset, count);
		}

		void IAsn1Node.Finish()
		{
			_inner.Finish();
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			// A full name wins when present and is written with implicit tag 0; otherwise the
			// relative name is written with tag 1.
			if (_fullName != null)
				output.WriteImplicit(0, _fullName);
			else
				output.WriteImplicit(1, _relativeName);
		}
	}
}

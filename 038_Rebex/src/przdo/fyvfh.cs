// Written from its callers (mshsv.cs, lpfiv.cs): the PKCS#7 ContentInfo (content type + [0] explicit content), modeled on xudsv.
namespace przdo
{
	internal class fyvfh : xhzls
	{
		private gqlkt contentType;
		private readonly xhzls content;
		private readonly ltzfv kind;
		private readonly bool typeOnly;

		/// <summary>
		/// A container to decode into; with <paramref name="typeOnly"/> only the content type is kept.
		/// </summary>
		public fyvfh(bool typeOnly)
		{
			this.typeOnly = typeOnly;
		}

		/// <summary>
		/// A container around <paramref name="content"/> (the signed or enveloped data) of the given type.
		/// </summary>
		public fyvfh(xhzls content, ltzfv kind, dyuiq type)
		{
			this.content = content;
			this.kind = kind;
			this.contentType = new gqlkt(type);
		}

		public dyuiq dnrfc
		{
			get { return contentType == null ? null : contentType.exzla; }
		}

		internal ltzfv rmkyd
		{
			get { return kind; }
		}

		void xhzls.egoam(ydwri type, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, type, constructed);
		}

		xhzls xhzls.rledk(ydwri type, bool constructed, int index)
		{
			switch (index)
			{
				case 0:
					contentType = new gqlkt();
					return contentType;
				case 65536:
					if (typeOnly || content == null)
						return null;
					return new wvjhr(content, 0);
				default:
					return null;
			}
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
			if (contentType == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(11272));
			}
		}

		void xhzls.xshbp(qiytt writer)
		{
			if (content == null)
			{
				writer.upmga(new xhzls[] { contentType });
				return;
			}
			writer.upmga(new xhzls[] { contentType, new wvjhr(content, 0) });
		}
	}
}

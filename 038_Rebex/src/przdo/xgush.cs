// Written from its callers (axotp.cs IssuingDistributionPoint): a distribution point name, a full name [0] or a name relative to the CRL issuer [1].

namespace przdo
{
	internal class xgush : xhzls
	{
		private ghion fullName;
		private mklxp relativeName;
		private xhzls inner;

		/// <summary>
		/// The first URI of the full name, or null when there is no full name or no URI in it.
		/// </summary>
		public string jziam
		{
			get
			{
				if (fullName == null)
				{
					return null;
				}
				string[] names = fullName.vjkyh(wdxqu.javzg);
				return names.Length == 0 ? null : names[0];
			}
		}

		void xhzls.egoam(ydwri type, bool constructed, int tag)
		{
			fcgca.jkthr(ydwri.jauzs, type, constructed);
			switch (tag)
			{
				case 0x10000:
					// implicitly tagged GeneralNames
					inner = fullName = new ghion();
					type = ydwri.ghauf;
					break;
				case 0x10001:
					// implicitly tagged RelativeDistinguishedName, kept as it was read
					inner = relativeName = new mklxp();
					type = ydwri.pundl;
					break;
				default:
					throw new System.Exception();
			}
			inner.egoam(type, constructed, tag);
		}

		xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
		{
			return inner.rledk(type, constructed, tag);
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
			inner.vszwr(buffer, offset, count);
		}

		void xhzls.qqtyr()
		{
			inner.qqtyr();
		}

		void xhzls.xshbp(qiytt writer)
		{
			// the full name is written whenever there is one
			if (fullName != null)
			{
				writer.oztwd(0, fullName);
			}
			else
			{
				writer.oztwd(1, relativeName);
			}
		}
	}
}

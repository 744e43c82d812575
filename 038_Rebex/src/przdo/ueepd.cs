/*
 * Holds the decoded extensions of a certificate. The byte constructor runs the decoder, which
 * calls rledk once per child to append a new empty extension for it to fill.
 */
using System;
using System.Collections.Generic;

namespace przdo
{
	public class ueepd : uoenu<dllyv>, xhzls
	{
		internal ueepd() : base(ydwri.ghauf)
		{
		}

		public ueepd(byte[] data) : this()
		{
			fcgca.bktbh(this, data);
		}

		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			dllyv extension = new dllyv();
			this.chbin.Add(extension);
			return extension;
		}

		public dllyv this[string oid]
		{
			get
			{
				if (oid == null)
				{
					throw new ArgumentNullException("oid");
				}
				dyuiq identifier = new dyuiq(oid);
				using (IEnumerator<dllyv> enumerator = this.ngktd())
				{
					while (enumerator.MoveNext())
					{
						dllyv extension = enumerator.Current;
						// The lookup normalizes the identifier through dyuiq, compares coxkm
						// strings, and returns the first match or null.
						bool matches = extension.sozax == identifier.coxkm;
						if (matches)
						{
							return extension;
						}
					}
				}
				return null;
			}
		}
	}
}

using System;
using System.Security.Cryptography;
using AuthorityInfoAccessMethod = Rebex.Security.Certificates.AuthorityInfoAccessMethod;

namespace przdo
{
	public class iaeca : xhzls
	{
		public const string ujvbv = "1.3.6.1.5.5.7.1.1";

		public const string ryhoj = "1.3.6.1.5.5.7.48.1";

		public const string cixzu = "1.3.6.1.5.5.7.48.2";

		private gqlkt accessMethod;

		private ptsgi accessLocation;

		internal AuthorityInfoAccessMethod jfhjj
		{
			get
			{
				// Known method identifiers map to their enum values; anything unrecognised maps to
				// qmldp instead of failing.
				string methodOid = accessMethod.exzla.coxkm;
				string oid = methodOid;
				if (oid == bg.ck(30024))
				{
					return AuthorityInfoAccessMethod.Ocsp;
				}
				if (!(oid == bg.ck(30079)))
				{
					return AuthorityInfoAccessMethod.Unknown;
				}
				return AuthorityInfoAccessMethod.CaIssuers;
			}
		}

		public string ccyud
		{
			get
			{
				// Only a location of type pkoif yields text; other name forms give null.
				pkoif uriName = accessLocation.qqsmv as pkoif;
				if (uriName == null)
				{
					return null;
				}
				return uriName.kmozv;
			}
		}

		internal iaeca()
		{
		}

		/// <summary>
		/// Only ewlol and ylemb can be built; any other method value throws in jnnss.
		/// </summary>
		internal iaeca(AuthorityInfoAccessMethod method, string location)
		{
			accessMethod = new gqlkt(jnnss(method));
			accessLocation = new ptsgi(location, wdxqu.javzg);
		}

		public static iaeca oufsy(string location)
		{
			return new iaeca(AuthorityInfoAccessMethod.Ocsp, location);
		}

		public static iaeca kucpq(string location)
		{
			return new iaeca(AuthorityInfoAccessMethod.CaIssuers, location);
		}

		private static string jnnss(AuthorityInfoAccessMethod method)
		{
			return method switch
			{
				AuthorityInfoAccessMethod.Ocsp => bg.ck(30024), 
				AuthorityInfoAccessMethod.CaIssuers => bg.ck(30079), 
				_ => throw khwxb.sirmd(bg.ck(29970), method, bg.ck(20859)), 
			};
		}

		void xhzls.egoam(ydwri tagClass, bool isConstructed, int tag)
		{
			fcgca.jkthr(ydwri.ghauf, tagClass, isConstructed);
		}

		/// <summary>
		/// Tag 0 starts the access method; a tag of 65536 or above starts the location, but only
		/// the first one, later ones return null.
		/// </summary>
		xhzls xhzls.rledk(ydwri tagClass, bool isConstructed, int tag)
		{
			if (tag == 0)
			{
				accessMethod = new gqlkt();
				return accessMethod;
			}
			if (tag >= 65536 && accessLocation == null)
			{
				return accessLocation = new ptsgi();
			}
			return null;
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Both parts are required after decoding; a missing one makes the entry invalid.
		/// </summary>
		void xhzls.qqtyr()
		{
			if (accessMethod == null)
			{
				throw new CryptographicException(bg.ck(29973));
			}
			if (accessLocation == null)
			{
				throw new CryptographicException(bg.ck(29990));
			}
		}

		void xhzls.xshbp(qiytt writer)
		{
			// Encoded as a sequence in method-then-location order, matching the decode order.
			writer.upmga(new xhzls[] { accessMethod, accessLocation });
		}
	}
	public class itdag : uoenu<iaeca>, xhzls
	{
		public itdag()
			: base(ydwri.ghauf)
		{
		}

		/// <summary>
		/// Every child element becomes a new entry, appended before it is decoded.
		/// </summary>
		xhzls xhzls.rledk(ydwri tagClass, bool isConstructed, int tag)
		{
			iaeca item = new iaeca();
			chbin.Add(item);
			return item;
		}

		void xhzls.qqtyr()
		{
		}
	}
}

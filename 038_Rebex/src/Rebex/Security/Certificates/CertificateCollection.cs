/*
 * A certificate list built on the uoenu base, tagged ydwri.pundl by default or ydwri.ghauf when
 * asSet is false; rledk appends a new empty vvfjp and returns it.
 */
using przdo;

namespace Rebex.Security.Certificates
{
	public class CertificateCollection : uoenu<vvfjp>, xhzls
	{
		public CertificateCollection() : base(ydwri.pundl)
		{
		}

		internal CertificateCollection(bool asSet) : base(asSet ? ydwri.pundl : ydwri.ghauf)
		{
		}

		xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
		{
			vvfjp certificate = new vvfjp();
			base.chbin.Add(certificate);
			return certificate;
		}

		/// <summary>
		/// Matches by comparing cdrgx() bytes; null gives false.
		/// </summary>
		internal bool Contains(vvfjp certificate)
		{
			if (certificate == null)
			{
				return false;
			}
			byte[] encoded = certificate.cdrgx();
			for (int i = 0; i < base.Count; i++)
			{
				if (henaf.ydvld(encoded, base[i].cdrgx()))
				{
					return true;
				}
			}
			return false;
		}
	}
}

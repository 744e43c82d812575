/*
 * Pairs one qcazz certificate ID with optional per-entry extensions. When reading, the tag-0 child
 * becomes the ID and tag 65536 becomes the extensions, wrapped in wmozy with 0. hkgcg requires the
 * ID and then calls rdvsx on any extensions, and writing leaves the extensions out when they are
 * absent or empty.
 */
namespace tzguv
{
	public class OcspRequestEntry : xlbgj
	{
		private qcazz certId;

		private OcspExtensionCollection extensions;

		public qcazz CertId => certId;

		/// <summary>
		/// Reading this property creates an empty collection on demand, which wgofq still skips
		/// because its Count is 0.
		/// </summary>
		public OcspExtensionCollection Extensions => extensions ?? (extensions = OcspExtensionCollection.Create());

		internal OcspRequestEntry()
		{
		}

		public OcspRequestEntry(qcazz id)
		{
			certId = id;
		}

		void xlbgj.nilog(xkjxt tagClass, bool isConstructed, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, tagClass, isConstructed);
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			switch (tag)
			{
			case 0:
				certId = new qcazz();
				return certId;
			case 65536:
				extensions = new OcspExtensionCollection();
				return new wmozy(extensions, 0);
			default:
				return null;
			}
		}

		void xlbgj.hkgcg()
		{
			if (certId == null)
			{
				throw new System.Security.Cryptography.CryptographicException("CertID not found in OcspRequest.");
			}
			if (extensions != null)
			{
				extensions.rdvsx();
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			if (extensions == null || extensions.Count == 0)
			{
				writer.bybgd(certId);
			}
			else
			{
				writer.bybgd(certId, new wmozy(extensions, 0));
			}
		}
	}
}

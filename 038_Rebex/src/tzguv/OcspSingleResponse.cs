/*
 * Holds the status of one certificate: its qcazz ID, an OcspCertStatus, thisUpdate, an optional
 * nextUpdate and optional extensions. While reading, the code tells status tags from the later
 * optional fields by whether thisUpdate has been read yet. hkgcg then requires the ID, the status
 * and thisUpdate. Writing lists the ID, status and thisUpdate, then nextUpdate when set and
 * extensions when non-empty.
 */
using System;

namespace tzguv
{
	public class OcspSingleResponse : xlbgj
	{
		private qcazz certId;

		private OcspCertStatus certStatus;

		private teyad thisUpdate;

		private teyad nextUpdate;

		private OcspExtensionCollection extensions;

		public qcazz CertId => certId;

		public OcspCertStatus CertStatus => certStatus;

		public System.DateTime ThisUpdate => thisUpdate.puahu();

		public System.DateTime? NextUpdate
		{
			get
			{
				teyad value = nextUpdate;
				if (value == null)
				{
					return null;
				}
				return value.puahu();
			}
		}

		public OcspExtensionCollection Extensions => extensions ?? (extensions = OcspExtensionCollection.Create());

		internal OcspSingleResponse()
		{
		}

		public OcspSingleResponse(qcazz id, OcspCertStatus status, System.DateTime thisUpdateTime, System.DateTime? nextUpdateTime, params OcspExtension[] singleExtensions)
		{
			certId = id;
			certStatus = status;
			thisUpdate = new teyad(thisUpdateTime, xkjxt.xprgp);
			if (nextUpdateTime.HasValue)
			{
				nextUpdate = new teyad(nextUpdateTime.Value, xkjxt.xprgp);
			}
			if (singleExtensions != null && singleExtensions.Length != 0)
			{
				extensions = OcspExtensionCollection.Create(singleExtensions);
			}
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
			case 1:
				thisUpdate = new teyad();
				return thisUpdate;
			// Before thisUpdate, 65536 is the first status form and is passed on to
			// OcspCertStatus.Create. After thisUpdate, it means nextUpdate, wrapped in wmozy with
			// 0.
			case 65536:
				if (thisUpdate == null)
				{
					certStatus = OcspCertStatus.Create(tagClass, isConstructed, tag);
					return certStatus;
				}
				nextUpdate = new teyad();
				return new wmozy(nextUpdate, 0);
			// 65537 splits the same way: before thisUpdate it is a status, the OcspRevokedInfo
			// branch, and after it the extensions, wrapped with 1. For example, ID, 65537,
			// thisUpdate, 65537 yields a revoked status and then extensions.
			case 65537:
				if (thisUpdate == null)
				{
					certStatus = OcspCertStatus.Create(tagClass, isConstructed, tag);
					return certStatus;
				}
				extensions = new OcspExtensionCollection();
				return new wmozy(extensions, 1);
			// 65538 is always treated as a status, whatever has already been read.
			case 65538:
				certStatus = OcspCertStatus.Create(tagClass, isConstructed, tag);
				return certStatus;
			}
			return null;
		}

		void xlbgj.hkgcg()
		{
			if (certId == null)
			{
				throw new System.Security.Cryptography.CryptographicException("CertID not found in BasicOcspResponse.");
			}
			if (certStatus == null)
			{
				throw new System.Security.Cryptography.CryptographicException("CertStatus not found in BasicOcspResponse.");
			}
			if (thisUpdate == null)
			{
				throw new System.Security.Cryptography.CryptographicException("ThisUpdate not found in BasicOcspResponse.");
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
			System.Collections.Generic.List<xlbgj> list = new System.Collections.Generic.List<xlbgj>
			{
				certId,
				certStatus,
				thisUpdate
			};
			if (nextUpdate != null)
			{
				list.Add(new wmozy(nextUpdate, 0));
			}
			if (extensions != null && extensions.Count > 0)
			{
				list.Add(new wmozy(extensions, 1));
			}
			writer.tjlvh(list);
		}
	}
}

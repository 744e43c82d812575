/*
 * Holds the encoded part of a request: an optional version, an optional requestor name, the
 * request list and optional extensions. The public constructor turns each qcazz into an
 * OcspRequestEntry in array order and keeps extensions only when some are passed. When reading,
 * tag 0 is the request list, and 65536, 65537 and 65538 are the version, requestor name and
 * extensions, wrapped in wmozy with 0, 1 and 2. hkgcg requires the list.
 */
namespace tzguv
{
	internal class OcspTbsRequest : xlbgj
	{
		private const int DefaultVersion = 0;

		private qrpxo version;

		private oddvp requestorName;

		private OcspRequestEntryCollection requestList;

		private OcspExtensionCollection requestExtensions;

		public OcspRequestEntryCollection RequestList => requestList;

		public OcspExtensionCollection Extensions => requestExtensions ?? (requestExtensions = OcspExtensionCollection.Create());

		internal OcspTbsRequest()
		{
		}

		public OcspTbsRequest(oddvp requestor, qcazz[] certIds, params OcspExtension[] extensions)
		{
			requestorName = requestor;
			requestList = new OcspRequestEntryCollection();
			// certIds is iterated with no null check, so a null array fails here; OcspRequest
			// rejects null and empty arrays before it calls this constructor.
			foreach (qcazz certId in certIds)
			{
				requestList.Add(new OcspRequestEntry(certId));
			}
			if (extensions != null && extensions.Length != 0)
			{
				requestExtensions = OcspExtensionCollection.Create(extensions);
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
			case 65536:
				version = new qrpxo();
				return new wmozy(version, 0);
			case 65537:
				requestorName = new oddvp();
				return new wmozy(requestorName, 1);
			case 0:
				requestList = new OcspRequestEntryCollection();
				return requestList;
			case 65538:
				requestExtensions = new OcspExtensionCollection();
				return new wmozy(requestExtensions, 2);
			}
			return null;
		}

		void xlbgj.hkgcg()
		{
			if (requestList == null)
			{
				throw new System.Security.Cryptography.CryptographicException("RequestList not found in OcspRequest.");
			}
			if (requestExtensions != null)
			{
				requestExtensions.rdvsx();
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			System.Collections.Generic.List<xlbgj> list = new System.Collections.Generic.List<xlbgj>();
			// Items go in the fixed order version, requestor, list, extensions. A zero version and
			// an empty extension list are left out, while requestList is always written.
			if (version != null && version.unfih() != 0)
			{
				list.Add(new wmozy(version, 0));
			}
			if (requestorName != null)
			{
				list.Add(new wmozy(requestorName, 1));
			}
			list.Add(requestList);
			if (requestExtensions != null && requestExtensions.Count > 0)
			{
				list.Add(new wmozy(requestExtensions, 2));
			}
			writer.tjlvh(list);
		}
	}
}

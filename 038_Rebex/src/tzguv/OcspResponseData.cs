/*
 * Holds the body of a response: responder ID, production time, the single responses, optional
 * extensions and an optional version. While reading, ecuha decides what tags 65537 and 65538 mean
 * from what has already been read, and hkgcg then requires a present responder ID, producedAt and
 * responses. Writing emits the responder ID, producedAt and responses in that order, puts the
 * version first only when it is non-zero, and appends extensions only when there is at least one.
 */
namespace tzguv
{
	internal class OcspResponseData : xlbgj
	{
		private const int DefaultVersion = 0;

		private qrpxo version;

		private OcspResponderId responderId;

		private teyad producedAt;

		private OcspSingleResponseCollection responses;

		private OcspExtensionCollection extensions;

		public OcspResponderId ResponderId => responderId;

		public OcspSingleResponseCollection Responses => responses;

		public OcspExtensionCollection Extensions => extensions ?? (extensions = OcspExtensionCollection.Create());

		internal OcspResponseData()
		{
		}

		public OcspResponseData(bffmj responderName, System.DateTime producedAtTime, OcspSingleResponseCollection singleResponses, params OcspExtension[] responseExtensions)
		{
			responderId = new OcspResponderId(responderName);
			producedAt = new teyad(producedAtTime, xkjxt.xprgp);
			responses = singleResponses;
			if (responseExtensions != null && responseExtensions.Length != 0)
			{
				extensions = OcspExtensionCollection.Create(responseExtensions);
			}
		}

		public void nilog(xkjxt tagClass, bool isConstructed, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, tagClass, isConstructed);
		}

		public xlbgj ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			switch (tag)
			{
			case 65536:
				version = new qrpxo();
				return new wmozy(version, 0);
			case 0:
				producedAt = new teyad();
				return producedAt;
			case 1:
				responses = new OcspSingleResponseCollection();
				return responses;
			// 65537 means two things. Before producedAt and with no responder ID, it starts a
			// by-name responder ID; once responses exist and no extensions were read, it opens
			// extensions wrapped with 1. For example, responder, producedAt, responses, then 65537
			// yields extensions, and a second 65537 after that returns null.
			case 65537:
				if (producedAt == null && responderId == null)
				{
					responderId = OcspResponderId.CreateByName();
					return responderId.Tagged;
				}
				if (responses != null && extensions == null)
				{
					extensions = new OcspExtensionCollection();
					return new wmozy(extensions, 1);
				}
				break;
			case 65538:
				// 65538 is taken as a by-key responder ID only in that same early position;
				// anywhere else it returns null.
				if (producedAt == null && responderId == null)
				{
					responderId = OcspResponderId.CreateByKey();
					return responderId.Tagged;
				}
				break;
			}
			return null;
		}

		public void hkgcg()
		{
			if (responderId == null || !responderId.IsPresent)
			{
				throw new System.Security.Cryptography.CryptographicException("ResponderID not found in BasicOcspResponse.");
			}
			if (producedAt == null)
			{
				throw new System.Security.Cryptography.CryptographicException("ProducedAt not found in BasicOcspResponse.");
			}
			if (responses == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Responses not found in BasicOcspResponse.");
			}
			if (extensions != null)
			{
				extensions.rdvsx();
			}
		}

		public void bgiyw(byte[] buffer, int offset, int count)
		{
		}

		public void wgofq(nlmwj writer)
		{
			System.Collections.Generic.List<xlbgj> list = new System.Collections.Generic.List<xlbgj>
			{
				responderId.Tagged,
				producedAt,
				responses
			};
			// A version that was never read, or one equal to DefaultVersion 0, is omitted, so only
			// a non-zero version is written.
			if (version != null && version.unfih() != 0)
			{
				list.Insert(0, new wmozy(version, 0));
			}
			if (extensions != null && extensions.Count > 0)
			{
				list.Add(new wmozy(extensions, 1));
			}
			writer.tjlvh(list);
		}
	}
}

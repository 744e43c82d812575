/*
 * Reads and writes the ResponseData of a basic OCSP response. cvkbv creates each field as its
 * element is met, and fpofk then requires the responder ID, producedAt and responses. htbet writes
 * the fields back in grammar order, leaving out a zero version and an empty extension list.
 */
using System.Collections.Generic;

namespace swhhl
{
	internal class OcspResponseData : qspwr
	{
		internal OcspResponseData()
		{
		}

		const int DefaultVersion = 0;

		public void fzeuh(yttwy type, bool constructed, int tag)
		{
			jewlp.jkxus(yttwy.qbapg, type, constructed);
		}

		public qspwr cvkbv(yttwy type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 65536:
					version = new zmdbf();
					return new lsnfy(version, 0);
				case 0:
					producedAt = new gisdf();
					return producedAt;
				case 1:
					responses = new OcspSingleResponseList();
					return responses;
				case 65537:
					// Tag 65537 serves two fields, so the fields read so far decide. Before
					// producedAt and responderId are set, it starts a by-name responder ID; after
					// the response list, it starts the extensions; otherwise it is rejected with
					// null.
					if (producedAt == null && responderId == null)
					{
						responderId = OcspResponderId.CreateByName();
						return responderId.TaggedValue;
					}
					else if (responses != null && extensions == null)
					{
						extensions = new OcspExtensionList();
						return new lsnfy(extensions, 1);
					}
					break;
				case 65538:
					if (producedAt == null && responderId == null)
					{
						responderId = OcspResponderId.CreateByKey();
						return responderId.TaggedValue;
					}
					break;
			}
			return null;
		}

		public void fpofk()
		{
			if (responderId == null || !responderId.HasValue)
				throw new System.Security.Cryptography.CryptographicException("ResponderID not found in BasicOcspResponse.");

			if (producedAt == null)
				throw new System.Security.Cryptography.CryptographicException("ProducedAt not found in BasicOcspResponse.");

			if (responses == null)
				throw new System.Security.Cryptography.CryptographicException("Responses not found in BasicOcspResponse.");

			if (extensions != null)
				extensions.dwpys();
		}

		public void qxkve(byte[] data, int offset, int count)
		{

		}

		public void htbet(notaa writer)
		{
			List<qspwr> items = new List<qspwr> { responderId.TaggedValue, producedAt, responses };

			// Version goes first when present and non-zero, so Insert at 0 keeps the grammar
			// order.
			if (version != null && version.nxgwi() != 0)
				items.Insert(0, new lsnfy(version, 0));

			if (extensions != null && extensions.Count > 0)
				items.Add(new lsnfy(extensions, 1));

			writer.dzjhl(items);
		}

		zmdbf version;

		OcspResponderId responderId;

		public OcspResponderId ResponderId
		{
			get { return responderId; }
		}

		gisdf producedAt;

		OcspSingleResponseList responses;

		public OcspSingleResponseList Responses
		{
			get { return responses; }
		}

		OcspExtensionList extensions;

		public OcspExtensionList Extensions
		{
			// Created empty on first access; htbet skips an empty list, so reading this property
			// alone does not change the output.
			get { return extensions ?? (extensions = OcspExtensionList.Create()); }
		}
	}
}

/*
 * Collects the Request entries of a TBSRequest; each child met while reading appends a new empty
 * OcspSingleRequest to zgqpi and returns it to be filled.
 */
using Rebex.Security.Cryptography;

namespace swhhl
{
	internal class OcspRequestList : Rebex.Security.Cryptography.CryptographicCollection<OcspSingleRequest>, qspwr
	{
		#region BasicSerialization
		// There must be 1 or more Requests in RequestList.
		public OcspRequestList()
			: base(yttwy.qbapg)
		{

		}

		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag)
		{
			OcspSingleRequest current = new OcspSingleRequest();
			zgqpi.Add(current);
			return current;
		}
		#endregion
	}
}

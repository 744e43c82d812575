using System;

namespace swhhl
{
	// ResponseData ::= SEQUENCE {
	//	version              [0] EXPLICIT Version DEFAULT v1,
	//	responderID              ResponderID,
	//	producedAt               GeneralizedTime,
	//	responses                SEQUENCE OF SingleResponse,
	//	responseExtensions   [1] EXPLICIT Extensions OPTIONAL }

	internal class OcspSingleResponseList : Rebex.Security.Cryptography.CryptographicCollection<umkkn>, qspwr
	{
		// There can be 0 or more SingleResponse in Responses.
		public OcspSingleResponseList()
			: base(yttwy.qbapg)
		{
		}

		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag)
		{
			// Each SingleResponse is appended as it is met, so the list keeps the order in which
			// the responses arrive.
			umkkn current = new umkkn();
			zgqpi.Add(current);
			return current;
		}
	}
}

/*
 * Extends uqrck with a lookup of CA distinguished names for a given certificate type.
 */
using Rebex.Security.Certificates;


namespace lagni
{
	internal interface vmtdp : uqrck
	{
		lqewi<DistinguishedName> getAcceptableCACertificatesCollectedFromCaCertificates(lpjer certificateType);
	}
}

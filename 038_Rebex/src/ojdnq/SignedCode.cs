/*
 * Values run from -1 to 3, then 5 and 6; 4 has no member.
 */
namespace ojdnq;

public enum SignedCode
{
	Invalid = -1,
	Zero,
	One,
	Two,
	Three,
	Five = 5,
	Six
}

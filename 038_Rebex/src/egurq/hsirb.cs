/*
 * Public enum from 0 to 6, then 8 to 10 (0xA); 7 has no member.
 */
namespace egurq;

public enum hsirb
{
	ekumh = 0,
	ijflf = 1,
	soury = 2,
	tkgmo = 3,
	hmopu = 4,
	uzghj = 5,
	kzfbd = 6,
	hmbzs = 8,
	hpzjx = 9,
	rjyes = 0xA
}

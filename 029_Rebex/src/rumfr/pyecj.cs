/*
 * cgtvp goes from a cqvpw to bytes, the reverse direction of the byte inputs to purwe.
 */
namespace rumfr
{
	internal interface pyecj
	{
		gspbg<byte> cgtvp(cqvpw p0);
	}
}

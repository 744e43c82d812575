/*
 * Three values numbered from zero: ydtpn, eykti and dshqx.
 */
namespace grcdc
{
	internal enum yufos
	{
		ydtpn = 0,
		eykti,
		dshqx
	}
}

/*
 * Its one method maps a byte gspbg, two xjszp values and a gauft to an xfjia<tlwqz>.
 */
using Rebex.Net.Tls13;

namespace rumfr
{
	internal interface ydkmw
	{
		xfjia<tlwqz> cnewe(gspbg<byte> p_vybig, xjszp<fftqk> p_zmsnh, xjszp<puqwt> p_hxbyp, gauft p_pmvvk);
	}
}

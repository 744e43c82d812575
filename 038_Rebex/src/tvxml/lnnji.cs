/*
 * Contract handing out crlpy<T0> and T0 arrays for an int, with cuokm and ggdxe taking each kind
 * back.
 */
namespace tvxml
{
	internal interface lnnji<T0>
	{
		crlpy<T0> axohp(int nyjzm);
		void cuokm(crlpy<T0> lfocw);
		T0[] rrwms(int snuwz);
		
		void ggdxe(T0[] hftkb);
	}
}

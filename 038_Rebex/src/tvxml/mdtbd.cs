/*
 * Internal enum of twenty members numbered consecutively from 1, so fvwdn is 20.
 */
namespace tvxml
{
	internal enum mdtbd
	{
		xmcga = 1,
		
		juxsg,
		
		jyxfo,
		
		ysnwt,
		
		hqgia,
		
		kkhps,
		
		zsdrl,
		
		vtvqu,
		
		cwfie,
		
		ifwvq,
		
		zmrva,
		
		qgzls,
		
		vtwmy,
		
		rdvmb,
		
		qtdrt,
		
		jdqwc,

		clxtv,

		jpjpy,

		gfrxh,
		
		fvwdn
	}
}

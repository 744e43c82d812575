/*
 * Enum of fixed, gapped values; cicpb, isoum and kuaxx implicitly take 3, 6 and 30.
 */
namespace tvxml
{
	internal enum dfmgx
	{
		ajebr = 2,
		
		cicpb,
		
		nbohu = 5,
		
		isoum,
		
		exaxk = 18,
		
		lmpqd = 25,
		
		ntzxh = 29,
		
		kuaxx,
		
		pmbvg = 32,
		
		dzsan = 39,
		
		gcmvn = 80,
		
		yufer = 87,
		
		fkakb = 110,
		
		ufzpz = 112,
		
		bffje = 123,
		
		jhdjs = 145,
		
		oqymu = 183,
		
		nxabc = 206,
		
		fykxw = 267,
	}
}

/*
 * Enum of 27 members numbered consecutively from 1, so vfqhy is 27.
 */
namespace tvxml
{
	internal enum eyapd
	{
		lzbar = 1,
		iqugx,
		zljah,
		zcezw,
		pedpn,
		jtuas,
		txipz,
		vricr,
		bsvft,
		hhnwe,
		wwlmh,
		aybmz,
		vxsiv,
		nfycq,
		ylkxg,
		ivkfi,
		rgccc,
		xlrue,
		xsuxq,
		bsfin,
		hlmfj,
		anttb,
		vdoqz,
		fyhzj,
		lyhxm,
		pjxjf,
		vfqhy,
	}
}

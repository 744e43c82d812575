/*
 * Int values grouped by tens, where many names share one value, for example yjjwe, flpby, kwcyr
 * and wrjmx are all 30. Enum.ToString on a shared value returns just one of those names, so a
 * value cannot be mapped back to the name it was set from.
 */
namespace grcdc
{
	internal enum pxzqr
	{
		awkrg = 1,
		tgdmr = 2,
		aguzx = 3,
		neznw = 4,
		yhsng = 5,
		ufaqh = 6,
		bmdoc = 7,
		/// <summary>
		/// The gaps are real: nothing is defined between 7 and 20 or between 21 and 30.
		/// </summary>
		xhtqz = 20,
		sykyl = 21,
		yjjwe = 30,
		zmfbm = 31,
		flpby = 30,
		otbak = 31,
		zhmax = 32,
		zzudd = 33,
		koluw = 34,
		kwcyr = 30,
		bkood = 31,
		wrjmx = 30,
		ysfhv = 31,
		xaxgb = 32,
		vuzsj = 33,
		gnjge = 34,
		vxuqz = 40,
		emcmv = 41,
		gpyha = 50,
		kordk = 51,
		pluid = 52,
		iaqti = 53,
		/// <summary>
		/// nbkkv, ynmuo, dqmgb and cvoex all equal 60, and ngoky and woopl share 61; no member has
		/// 62.
		/// </summary>
		nbkkv = 60,
		ynmuo = 60,
		dqmgb = 60,
		ngoky = 61,
		cvoex = 60,
		woopl = 61,
		qjorb = 63,
		jrcje = 64,
		iusht = 65,
		hqfgb = 66,
		ldzos = 80,
		hhxeg = 81,
		cjabw = 82,
		mtnig = 90,
		icvtc = 91,
		rlmjh = 92,
		ykioo = 93,
		qrwyo = 94,
		tpinx = 95,
		ppuvp = 96,
		jakan = 97,
		jfqtd = 98,
		imfuy = 99,
		hljiv = 100
	}
}

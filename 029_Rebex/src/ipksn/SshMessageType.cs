/*
 * Int-backed identifiers set in blocks starting at 1, 20, 30, 40, 50, 60, 80 and 90. Each member
 * without an explicit value is one more than the member before it.
 */
namespace ipksn
{
	/// <summary>
	/// Defines the identifiers for extended SSL/TLS status and error codes.
	/// </summary>
	internal enum SshMessageType
	{
		kzhix = 1,
		xokfo,
		jmlje,
		oekig,
		aiqhf,
		azedt,
		hapzj,
		zwpgx = 20,
		bnafr,
		ffadj = 30,
		kmkou,
		/// <summary>
		/// Several members restart at 30 or 60, so names share values: kmkou, yjyap, dzsrk and
		/// slyff all equal 31, and turning 31 back into a name may give any of them.
		/// </summary>
		ilgzl = 30,
		yjyap,
		mrlhl,
		helrp,
		xstkw,
		lhkhs = 30,
		dzsrk,
		ggdzo = 30,
		slyff,
		ujzlm,
		wxxga,
		wmwcr,
		vtnwm = 40,
		oduwd,
		pzfbi = 50,
		hjygj,
		dhdmm,
		zyojo,
		tdwmk = 60,
		zlcwy = 60,
		bmwxo = 60,
		xceuk,
		wwxjl = 60,
		yzcmb,
		uioye = 63,
		jscty,
		xdkpe,
		klmuf,
		cbinq = 80,
		ulatp,
		fjulo,
		mhyyu = 90,
		rdmru,
		jzgzf,
		aniaj,
		zkzcu,
		gqhli,
		rdfli,
		qloim,
		lbfch,
		sgzyy,
		fodhj
	}
}

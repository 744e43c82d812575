/*
 * Assigns explicit int values, with several names sharing one value: 30 and 31 carry four names
 * each, 32 to 34 carry two each, 60 carries four and 61 carries two. A name lookup or ToString on
 * those values can return any of the sharing names, and a switch cannot give them separate cases.
 */
namespace lwble
{
	internal enum nwrej : int {
		cpcdm = 1,
		
		bocwv = 2,
		
		njhil = 3,
		
		zmakg = 4,
		
		ohbdm = 5,
		
		byems = 6,

		qamso = 7,
		
		uqcdl = 20,

		ddktc = 21,

		swexp = 30,
		
		ynacz = 31,

		hauyj = 30,
		
		oxcsd = 31,

		zqbbd = 32,
		
		qmomb = 33,

		yuslj = 34,

		omhuz = 30,
		
		atlla = 31,

		xbhyd = 30,

		jqnxp = 31,

		nqvaa = 32,

		arrvj = 33,

		fybby = 34,

		otskh = 40,
		
		nficp = 41,

		lxavi = 50,
		
		ctojl = 51,

		enlxx = 52,
		
		exgyo = 53,

		gffhc = 60,

		ebvsw = 60,

		iwtgz = 60,

		uhyyn = 61,

		ryldv = 60,

		xebfe = 61,

		/// <summary>
		/// No member has 62, so the run jumps from 61 to 63.
		/// </summary>
		epyoe = 63,

		kiawm = 64,

		mzxnf = 65,

		eejbr = 66,

		nbvph = 80,
		
		rzhdg = 81,
		
		romfv = 82,

		/// <summary>
		/// qoaay through ikpmp fill 90 to 100 with one name each.
		/// </summary>
		qoaay = 90,
		
		tncjm = 91,
		
		afajf = 92,
		
		ihmli = 93,
		
		mycki = 94,
		
		ortbq = 95,
		
		hegqz = 96,
		
		ncxxv = 97,
		
		iaxxs = 98,
		
		oqzgw = 99,
		
		ikpmp = 100,
	}
}

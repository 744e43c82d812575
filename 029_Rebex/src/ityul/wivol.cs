/*
 * Declares small enums, among them TLS protocol version wire codes and bzmer, a flags enum whose
 * only defined bit is 1.
 */
using System; 

namespace ityul { 
	/// <summary>
	/// Values follow the TLS wire encoding: 0x0301 is TLS 1.0, 0x0302 TLS 1.1, 0x0303 TLS 1.2 and
	/// 0x0304 TLS 1.3.
	/// </summary>
	internal enum TlsProtocolVersion : ushort {
		bfzzv = 0x0000,
		krtsn = 0x0301,
		lkuop = 0x0302,
		dlpht = 0x0303,
		qdwbx = 0x0304,
	}

	internal enum aeunh : byte {
		jbche = 0x01,
		drbys = 0x03,
		ovyff = 0x04,
	}

	internal enum byhsa : int {
		fzhdw,
		jazla,
		zpkin,
		wspiq,
		luqjg,
		vlkmr,
		himph,
	}

	[Flags]
	internal enum bzmer : int {
		satqu = 0,
		gliqz = 1,
	}

	internal enum aogws : int {
		xjxoi,
		ajmco,
		ipapi,
		bceyf,
		ukyoo,
		cvnsp,
		hdwha,
		bluaw,
		mhnsb,
		vqzro,
		dsnyr,
		suvtz,
		fsuav,
		zwsel,
		aqodt,
		bkvgx,
		sujwt,
		wyzca,
		dcugs,
		bmllp
	}

	internal enum awbsp : byte {
		cmanr = 0,
		zhjzp = 1,
	}

	internal enum btrdx : int {
		gzyuz = 0,
		jpzxh = 1,
		xkswt = 2,
		beshj = 3,
	}
}

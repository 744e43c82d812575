/*
 * Names handshake message types as byte codes, with gaps between the values.
 */
namespace rumfr
{
	internal enum TlsHandshakeType : byte
	{
		crcqu,
		mnzqh,
		jxjyz,
		yminz = 4,
		tgwqn = 5,
		fmiqi = 8,
		tooke = 11,
		ltxjd = 13,
		ycvaw = 15,
		arbza = 20,
		yknib = 24,
		lismd = 254,
		kntjn = 111,
		/// <summary>
		/// Values continue implicitly from 111, so riuhz is 112 and jerph is 118.
		/// </summary>
		riuhz,
		sipea,
		saave,
		bidvx,
		tfdjh,
		naqvi,
		jerph
	}
}

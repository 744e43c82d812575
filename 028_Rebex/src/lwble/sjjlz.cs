/*
 * Defines uint bit values from 1 to 0x200 plus the top bit eotsi, 0x80000000, with qolhn as a
 * second name for vbdnw (8).
 */
namespace lwble
{
	internal enum sjjlz : uint {
		bhioz = 0b00000000_00000000_00000000_00000001,
		
		cbvlt = 0b00000000_00000000_00000000_00000010,
		
		stwuo = 0b00000000_00000000_00000000_00000100,
		
		vbdnw = 0b00000000_00000000_00000000_00001000,
		qolhn = vbdnw,
		
		graeg = 0b00000000_00000000_00000000_00010000,
		
		glwbd = 0b00000000_00000000_00000000_00100000,
		
		snrsr = 0b00000000_00000000_00000000_01000000,

		zaaim = 0b00000000_00000000_00000000_10000000,
		
		ajxvq = 0b00000000_00000000_00000001_00000000,
		
		dxmws = 0b00000000_00000000_00000010_00000000,

		eotsi = 0b10000000_00000000_00000000_00000000,
		
		/// <summary>
		/// Combines 1 | 4 | 8 | 16 | 32 | 128 | 256 = 445 (0x1BD), leaving out cbvlt, snrsr, dxmws
		/// and eotsi.
		/// </summary>
		tdokp = bhioz |
				stwuo |
				qolhn |
				graeg |
				glwbd |
				zaaim |
				ajxvq,
	}
}

/*
 * Byte-backed enum of three members, implicitly numbered 0, 1 and 2.
 */
using System.Net.Sockets;

namespace ityul { 
	internal enum czdxh : byte {
		cnlxa, 

		gbfvu, 

		oodmj, 
	} 
}

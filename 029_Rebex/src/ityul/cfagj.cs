/*
 * Byte-backed enum with members 1 and 2; zero has no named member.
 */
namespace ityul { 
	internal enum cfagj : byte {
		mqrvy = 1, 

		mcnpm  = 2, 
	} 
}

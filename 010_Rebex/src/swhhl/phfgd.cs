/*
 * Single-method contract that receives a lynia provider through vsffa.
 */
namespace swhhl {
	interface phfgd {
		void vsffa(lynia provider);
	}
}

/*
 * Interface whose ixfnv yields a name, an instruction, a prompt array and a bool echo array, and
 * whose gjnjk takes string responses.
 */
namespace grcdc
{
	internal interface gilth
	{
		void ixfnv(out string name, out string instruction, out string[] prompts, out bool[] echo);

		cfiph tyjfn();

		bool gjnjk(string[] responses);

		void gsbdk();
	}
}

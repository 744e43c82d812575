/*
 * Interface whose implementers expose an FRI value and three byte-buffer operations.
 */
namespace Rebex.IO.Compression
{
	internal interface NRI
	{
		FRI UG { get; }

		void MG(byte[] Q, int B, int W, TRI I);

		int AG(byte[] Q, int B, int W);

		int TG();
	}
}

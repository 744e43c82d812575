/*
 * ifprc.cfdme produces it as a komiw, and hbqvb.iledr and synlz consume it; wmaab yields an int.
 */
namespace lagni
{
	using System.Threading;
	using System.Threading.Tasks;

	internal interface lkhad
	{
		void uhlha();

		Task qawgo(CancellationToken cancellationToken = default(CancellationToken));

		void pczkd();

		void owugt();

		Task<int> wmaab { get; }
	}
}

/*
 * An interface exposing sbziy, string and settable zxbmo properties, plus two task methods, one of
 * them cancellable.
 */
using System.Threading;
using System.Threading.Tasks;

namespace egurq
{
	internal interface llxcw
	{
		sbziy kvlwq { get; }

		string mpdty { get; }

		Task oazlw(CancellationToken p0);

		Task yrkwx();

		zxbmo lydre { get; set; }
	}
}

/*
 * Described pending operation whose int result is awaited through GetResultAsync.
 */
using System.Threading.Tasks;

namespace gnyis;

interface IPendingResult
{
	Task<int> GetResultAsync();
	string Description { get; }
}

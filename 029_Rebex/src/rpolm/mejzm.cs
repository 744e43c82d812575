/*
 * Pairs an asynchronous int-producing call with a string property.
 */
using System.Threading.Tasks;

namespace rpolm
{
    internal interface mejzm
    {
        Task<int> iztsu();

        string rkmvk { get; }
    }
}

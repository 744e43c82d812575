/*
 * A named source whose int value is fetched asynchronously through GetValueAsync.
 */
using System.Threading.Tasks;
namespace ipksn {
internal interface IAsyncValueSource {
    Task<int> GetValueAsync();
    string Name { get; }
}
}

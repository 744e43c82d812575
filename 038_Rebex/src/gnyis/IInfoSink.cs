/*
 * Collects info items, then completes asynchronously with a success flag.
 */
using System.Threading.Tasks;
using Rebex.Security.Cryptography.Pkcs;

namespace gnyis
{
    internal interface IInfoSink
    {
        void Add(uvvga info);

        Task CompleteAsync(bool success);
    }
}

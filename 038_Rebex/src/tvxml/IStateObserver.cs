/*
 * Attaches haujl items and completes asynchronously, with an option to force completion.
 */
using System.Threading.Tasks;
namespace tvxml
{
    internal interface IStateObserver
    {
        void Attach(haujl item);
        Task CompleteAsync(bool force);
    }
}

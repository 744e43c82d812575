using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace rpolm
{
    internal interface wnakm
    {
        pkape zrfrf { get; }
        string avkva { get; }
        Task hjrww(CancellationToken cancellationToken);
        Task xggff();

        ILogWriter cewsj { get; set; }
    }
}

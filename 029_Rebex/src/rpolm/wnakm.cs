using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace rpolm
{
    internal interface wnakm
    {
        pkape zrfrf { get; }
        string avkva { get; }
        Task hjrww(CancellationToken p0);
        Task xggff();

        ILogWriter cewsj { get; set; }
    }
}

/*
 * Declares a single asynchronous operation taking a tluak context.
 */
namespace xrrxl {
    using System.Threading.Tasks;
    using Rebex;
    using Rebex.Net;

    internal interface nclte {
        Task lbtxw(tluak context);
    }
}

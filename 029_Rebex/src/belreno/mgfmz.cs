/*
 * kthhu returns a source, a target and arrays of accepted hosts and bool IP flags through out
 * parameters, and jaxid checks host IP strings asynchronously.
 */
using System.Security.Cryptography;
using System.Threading.Tasks;
using Rebex.Net;

namespace belreno
{
    interface mgfmz
    {
        void kthhu(out string source, out string target, out string[] acceptedCertificateHost, out bool[] acceptedHostIP);

        jdhfr bfadb();

        Task<bool> jaxid(string[] checkHostIP);

        void liylm();
    }
}

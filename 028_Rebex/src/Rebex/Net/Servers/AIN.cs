/*
 * Implements interface U by refusing nearly every call with a JG access-denied exception built by
 * one shared helper. The two calls that succeed are DE, which answers only for the root path "/"
 * with a VG marked as a directory named ".", and RE, which returns a BN built from '/' characters
 * and an empty char array.
 */
using Rebex.IO;
namespace Rebex.Net.Servers
{
    internal class AIN : U
    {
        public AIN()
        {
        }

        private static System.Exception AccessDenied()
        {
            return new JG(RG.AccessDenied, "Access denied.");
        }

        PG U.QE(string path, string target)
        {
            throw AccessDenied();
        }

        L U.WE(string path, AG mode, LG access)
        {
            throw AccessDenied();
        }

        void U.AE(string path)
        {
            throw AccessDenied();
        }

        void U.LE(string path)
        {
            throw AccessDenied();
        }

        void U.OE(string path)
        {
            throw AccessDenied();
        }

        VG U.DE(string path)
        {
            // Only the exact string "/" matches; "", "//" or "/." fall through to the
            // access-denied exception.
            if (path == "/") {
                return new VG(new DG?(DG.Directory), null, ".", null, null, null, null);
            }
            throw AccessDenied();
        }

        void U.CE(string path, VG info)
        {
            throw AccessDenied();
        }

        void U.TE(string source, string target)
        {
            throw AccessDenied();
        }

        void U.VE(string source, string target)
        {
            throw AccessDenied();
        }

        BN U.RE()
        {
            return new BN('/', '/', '/', true, new char[0]);
        }
    }
}

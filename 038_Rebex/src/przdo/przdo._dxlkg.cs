/*
 * Carries two int settings, both 16 in the shared blxmk instance. fmprr swaps a message for a
 * fixed one when either xrpcj flag is set and hfwai is not 16.
 */
using System.Security.Cryptography;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security;

using przdo;

#nullable disable
namespace przdo
{
    internal struct dkgag
    {
        [xueel]
        public int hfwai;

        [xueel]
        public int gqqnz;

        [xueel]
        public static dkgag blxmk;

        static dkgag()
        {
            dkgag value = default(dkgag);
            value.hfwai = 16;
            value.gqqnz = 16;
            blxmk = value;
        }

        public string fmprr(string message)
        {
            if ((xrpcj.sbxka || xrpcj.wmjue) && hfwai != 16)
            {
                return bg.ck(4549);
            }
            return message;
        }
    }

}

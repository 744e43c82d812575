/*
 * Contract over entries addressed by a string pid: it opens a cpvki with a ufdjt mode and kscab
 * options, gets and sets bkzws info, copies from srcPid to dstPid, renames, and has three calls
 * that take only a pid.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace huxpi
{
    internal interface ijqqt
    {
        xoood eihhe(string pid, string passphrase);
        cpvki eawjv(string pid, ufdjt mode, kscab options);
        void qaivz(string pid);
        void dsnzq(string pid);
        void acqbg(string pid);
        bkzws bhqdx(string pid);
        void zqaaa(string pid, bkzws entryInfo);
        void ldsgg(string srcPid, string dstPid);
        void rdppo(string pid, string newName);
        tozaz vciii();
    }
}

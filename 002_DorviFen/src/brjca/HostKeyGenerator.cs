/*
 * Builds SSH host key algorithm descriptors and writes one private key file per descriptor into a
 * directory, or loads keys from configured paths. GenerateDefaultKeys passes GetDefaultAlgorithms
 * to GenGenerateKeys. GenGenerateKeys names each file from its descriptor, skips or throws when
 * that file already exists, and writes the key in OpenSsh format. FromArguments and
 * FromAlgorithmName each build a single descriptor from parsed input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.Net;
using Rebex.SftpServer;
using Rebex.SftpServer.KeyManagement;
using Serilog;

namespace brjca
{
    public class HostKeyGenerator
    {
        public static orplv[] GetDefaultAlgorithms()
        {
            // Plugin registration runs before the descriptor list is built, so it is repeated on
            // every call.
            Rebex.SftpServer.PluginRegistration.RegisterPlugins();
            // There are three defaults, in this order: ECDSA on NIST P-521, ECDSA on NIST P-384,
            // and RSA with a 2048-bit length.
            return new[]
            {
                orplv.haatx(SshHostKeyAlgorithm.ECDsaNistP521),
                orplv.haatx(SshHostKeyAlgorithm.ECDsaNistP384),
                orplv.muhqk(SshHostKeyAlgorithm.RSA, 2048)
            };
        }

        public static void GenerateDefaultKeys(string outDir, bool skipExisting)
        {
            var keys = GetDefaultAlgorithms();
            GenGenerateKeys(keys, outDir, skipExisting);
        }

        public static ICollection<SshPrivateKeyWithLocation> LoadKeys(string[] confKeyPaths)
        {
            if (confKeyPaths == null)
                throw new ArgumentNullException(vudio.yujpk);
            var keys = new heszn();

            // Each configured path is first passed through ffxxg.kjpsn, and the mapped path is
            // what gets logged and added.
            foreach (var confKeyPath in confKeyPaths.Select(ffxxg.kjpsn))
            {
                Log.Debug(vudio.ibxzp, confKeyPath);
                keys.rlsky(confKeyPath);
            }

            return keys.goykn;
        }

        public static void GenGenerateKeys(ICollection<orplv> algs, string outDir, bool skipExisting)
        {
            if (outDir == null)
            {
                throw new ArgumentNullException(vudio.thioc);
            }

            // A null directory gets ArgumentNullException above, and empty or whitespace-only text
            // gets a plain ArgumentException here.
            if (string.IsNullOrWhiteSpace(outDir))
                throw new ArgumentException();
            // CreateDirectory does nothing when the directory already exists, so repeated runs
            // into the same folder work.
            Directory.CreateDirectory(outDir);
            foreach (var alg in algs)
            {
                // The file name is a fixed prefix followed by vulos and rtxjg joined by a hyphen,
                // all lowercased, so names that differ only in case map to one file.
                var name = $"{global::g.w(26610)}{((abtyx)alg).vulos}-{((abtyx)alg).rtxjg}".ToLowerInvariant();
                var filePath = Path.GetFullPath(Path.Combine(outDir, name));
                // An existing file is never overwritten. If skipExisting is true it is logged and
                // skipped. Otherwise the loop stops with an exception, and files written for
                // earlier descriptors stay in place.
                if (File.Exists(filePath))
                {
                    if (skipExisting)
                    {
                        jnlly.hbbla.pryqy(vudio.yhpwc + filePath + vudio.ttwvq);
                        continue;
                    }
                    throw pmefo.pydsf<Exception>(new Exception(vudio.fgwsz), vudio.cghcc, filePath);
                }

                try
                {
                    alg.tijqt(filePath, null, hlmgm.OpenSsh);
                    jnlly.hbbla.rywvk(vudio.ykuyr + Path.GetFullPath(filePath) + vudio.rvjzd);
                }
                catch (Exception ex)
                {
                    pmefo.pydsf<Exception>(ex, vudio.apxos, filePath, ex.Message);
                    // The bare throw rethrows the caught exception with its original stack, and
                    // the value returned by pydsf is not used.
                    throw;
                }
            }
        }

        public static orplv FromArguments(string arg, int param)
        {
            // hskwb takes both inputs by ref, so arg and param may be rewritten before the tuple
            // comes back.
            var (algo, length) = arh.hskwb(ref arg, ref param);
            return orplv.muhqk(algo, length);
        }

        #region Parsers

        internal static orplv FromAlgorithmName(string algArg)
        {
            // A null or empty name falls back to jgujz.lbvyd before the lookup.
            var res = mavey.lotsy(string.IsNullOrEmpty(algArg) ? jgujz.lbvyd : algArg);
            return orplv.haatx(res);
        }

        #endregion
    }
}

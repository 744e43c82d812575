/*
 * Defines the base for chain managers: subclasses supply Validate and BuildChain. The manager
 * stored by SetCurrent is the one fhmgb consults before it falls back to the platform X509Chain.
 * GetCurrent returns null until a manager is set, while GetCurrentOrDefault substitutes Builtin.
 * Each instance owns an oolhq logger that the Log helpers write through.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Security.Certificates;

namespace ollck
{
    public abstract class sgxuv
    {
        private readonly oolhq logger;
        /// <summary>
        /// A single static slot shared by all callers. SetCurrent(null) empties it again.
        /// </summary>
        private static sgxuv currentManager = null;
        public abstract hdams Validate(fhmgb chain, cxccc context);
        public abstract fhmgb BuildChain(ajmea certificate, IEnumerable<ajmea> extraCertificates);

        internal oolhq Logger => logger;

        public virtual prvpb LogWriter
        {
            get => logger.gvsna;
            set => logger.gvsna = value;
        }

        public sgxuv()
        {
            Type a = this.GetType();
            // wceas instances log under the sgxuv type, and any other subclass logs under its own
            // runtime type.
            if (a == typeof(wceas))
            {
                a = typeof(sgxuv);
            }
            this.logger = new oolhq(a);
        }

        public fhmgb BuildChain(ajmea certificate)
        {
            return BuildChain(certificate, null);
        }

        internal virtual fhmgb BuildChainFromCollection(ajmea certificate, fdbpe extraCertificates)
        {
            // A null collection stays null. Otherwise the collection is converted with
            // sjkdb(icslk.mhawh) before the public BuildChain is called.
            return BuildChain(certificate, extraCertificates != null ? extraCertificates.sjkdb(icslk.mhawh) : null);
        }

        public static sgxuv GetCurrent() => currentManager;

        internal static sgxuv GetCurrentOrDefault() => currentManager ?? Builtin;

        public static void SetCurrent(sgxuv manager) => currentManager = manager;
        /// <summary>
        /// fhmgb compares the current manager with this value using ==, to decide whether to skip
        /// to the platform chain.
        /// </summary>
        public static sgxuv Builtin => wceas.wcohe();
        public static sgxuv Platform => wceas.sfeny();

        internal void Log(kyxxn level, string message, params object[] args)
            => eaztp.eymvk(logger, level, ba.ce(28954), message, args);
        internal void LogBuilding(ajmea certificate)
            => Log(kyxxn.ibuko, (ba.ce(28959)), certificate.altho());
        internal void LogBuilt(ajmea certificate, fhmgb chain)
            => Log(kyxxn.ibuko, (ba.ce(29035)), certificate.altho(), chain.Count, chain.Root != null);
        internal void LogValidating(fhmgb chain)
            => Log(kyxxn.ibuko, (ba.ce(30353)), chain.Leaf == null ? (ba.ce(30463)) : chain.Leaf.altho());
        internal void LogValidated(fhmgb chain, hdams status)
            => Log(kyxxn.ibuko, (ba.ce(30445)), chain.Leaf == null ? (ba.ce(30463)) : chain.Leaf.altho(), status.mvgul, status.mbzhb, status.sdmpg);
    }
}

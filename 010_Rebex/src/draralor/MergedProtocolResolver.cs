/*
 * Combines several bejcd resolvers into one that maps each protocol string to the vnyuc provider
 * that resolver's qjmkd returns for it. The constructor gathers every protocol each resolver lists
 * through chpqv, reports a protocol whose providers differ by reference, then builds a lookup from
 * protocol to provider. Lookups by string, mjaeq or dxtkw return the first provider for the key or
 * null. Derived resolvers are new instances built again through the same constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace draralor
{
    internal class MergedProtocolResolver : bejcd
    {
        #region Message formats

        public const string MergeProtocolResolversExceptionFormat =
              "Could not merge providers. Found {0} different providers for protocol '{1}'.";

        #endregion

        #region Members

        private const int MinProtocolsCount = 1;

        private readonly bool _isMerge;
        private readonly IEnumerable<bejcd> _resolvers;
        private readonly ILookup<string, vnyuc> _protocols;

        #endregion

        #region Constructor

        public MergedProtocolResolver(IEnumerable<bejcd> resolvers)
        {
            this._resolvers = resolvers;

            if (resolvers == null)
                throw new ArgumentNullException("resolvers");

            // wlrvp of the merged resolver is true when any inner resolver's wlrvp is true; an
            // empty list gives false.
            this._isMerge = resolvers.Any((r) => r.wlrvp);

            var protocols = resolvers
                .SelectMany((r) => r.chpqv(), (r, protocol) => new ycmvp<string, bejcd>(protocol, r))
                .ToArray();

            // Only protocols listed more than once are checked, and repeats that all resolve to
            // the same provider instance are accepted.
            var multipleDefinitions = protocols.GroupBy((v) => v.qcjjm).Where((p) => p.Count() > 1 && HasDifferentProviders(p)).ToArray();
            if (multipleDefinitions.Any())
            {
                var firstDuplicity = multipleDefinitions.First();
                // The report carries the first conflicting group's entry count and protocol; two
                // resolvers listing one protocol with different providers give 2.
                licmh.cubxy(MergeProtocolResolversExceptionFormat, new object[] { firstDuplicity.Count(), firstDuplicity.Key });
            }

            // Distinct, using tdcfh equality, collapses equal protocol–provider pairs, so a
            // protocol shared by several resolvers with one provider is stored once.
            this._protocols = protocols
                .Select((v) => new tdcfh<string, vnyuc>(v.qcjjm, v.yohmt.qjmkd(v.qcjjm)))
                .Distinct()
                .ToLookup((protocol) => protocol.zuqqm, (protocol) => protocol.gmenf);
        } // MergedProtocolResolver

        /// <summary>
        /// Walks the providers in order, keeping the previous one and a still-same flag, and skips
        /// all later entries once the flag is false. For providers A, A, B the states are (A,true),
        /// (A,true), (B,false), so the result is true.
        /// </summary>
        private static bool HasDifferentProviders(IGrouping<string, ycmvp<string, bejcd>> definitions)
        {
            return definitions.Aggregate(
                new qagcs<vnyuc, bool>(null, true),
                (state, definition) =>
                {
                    if (!state.leloz)
                        return state;

                    var provider = definition.yohmt.qjmkd(definition.qcjjm);
                    return new qagcs<vnyuc, bool>(provider, state.rdtdj == null || ReferenceEquals(provider, state.rdtdj));
                },
                (state) => !state.leloz);
        } // HasDifferentProviders

        #endregion

        #region Internal members

        public bool wlrvp => this._isMerge;

        public vnyuc qjmkd(string path)
        {
            // The lookup indexer yields an empty sequence for an unknown key, so FirstOrDefault
            // returns null instead of throwing.
            return this._protocols[path] // providers for protocol
                .FirstOrDefault(); // can be null
        } // qjmkd

        public vnyuc ozwtn(string path, vnyuc fallbackProvider)
        {
            return (this.qjmkd(path) ?? fallbackProvider);
        } // ozwtn

        public vnyuc esuwb(mjaeq uri)
        {
            return this._protocols[uri.qdjpc] // providers for protocol
                .FirstOrDefault(); // can be null
        } // esuwb

        public vnyuc mvohk(mjaeq uri, vnyuc fallbackProvider)
        {
            return (this.esuwb(uri) ?? fallbackProvider);
        } // mvohk

        public vnyuc uvnqx(dxtkw folder)
        {
            return this._protocols[folder.nwdrw] // providers for protocol
                .FirstOrDefault(); // can be null
        } // uvnqx

        public vnyuc xvvls(dxtkw folder, vnyuc fallbackProvider)
        {
            return (this.uvnqx(folder) ?? fallbackProvider);
        } // xvvls

        public IEnumerable<string> chpqv()
        {
            return this._protocols.Select((v) => v.Key).ToArray();
        } // chpqv

        public IEnumerable<vnyuc> zcizp()
        {
            return this._protocols.SelectMany((v) => v).ToArray();
        } // zcizp

        public bejcd xhpmv(string path, vnyuc provider)
        {
            // The single provider is wrapped in a wfktx resolver and combined with the existing
            // ones, so the duplicate check runs again over the combined list.
            return (new MergedProtocolResolver(ssrqg.bvazg(this._resolvers, (bejcd)new wfktx(new vnyuc[] { provider }))));
        } // xhpmv

        public bejcd xcyxy(string path)
        {
            return new MergedProtocolResolver(this._resolvers.Select((r) => r.xcyxy(path)).ToArray());
        } // xcyxy

        public bejcd bxjku(bejcd otherResolver)
        {
            return wfktx.lyeqa(new bejcd[] { this, otherResolver }); // create a new resolver based on resolvers
        } // bxjku

        public bejcd uwwng(Func<bejcd, bejcd> transformation)
        {
            return transformation(this);
        } // uwwng

        #endregion
    } // MergedProtocolResolver
} // draralor

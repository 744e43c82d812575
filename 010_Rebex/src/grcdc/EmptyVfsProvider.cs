/*
 * Wraps one of two inner bxsoz implementations and forwards every call to it. Given protocols, it
 * keys them by bilqk in a concurrent dictionary that reports inrse false. Without arguments, it
 * forwards to static whgbj members and reports inrse true, so a combined provider can take it as
 * its fallback. Combine checks its arguments and builds a CombinedVfsProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace grcdc;

internal class EmptyVfsProvider : bxsoz
{
    private readonly bxsoz inner;

    public EmptyVfsProvider(IEnumerable<ecrjh> protocols)
    {
        if (protocols == null)
        {
            throw new ArgumentNullException(k.z(4262));
        }

        // Reuses the argument when it is already an array, avoiding a second enumeration.
        var protocolsArray = protocols as ecrjh[] ?? protocols.ToArray();
        this.inner = new immutableVfsProvider(protocolsArray);
    }

    public EmptyVfsProvider()
    {
        this.inner = new defaultVfsProvider();
    }

    public ecrjh thavl(string name) => this.inner.thavl(name);

    public ecrjh cokcb(string f, ecrjh def) => this.inner.cokcb(f, def);

    public ecrjh xgxjw(xtecu item) => this.inner.xgxjw(item);

    public ecrjh qdynf(xtecu f, ecrjh def) => this.inner.qdynf(f, def);

    public ecrjh exjvl(figwy path) => this.inner.exjvl(path);

    public ecrjh dqdgx(figwy f, ecrjh def) => this.inner.dqdgx(f, def);

    public IEnumerable<string> cqlrb() => this.inner.cqlrb();

    public IEnumerable<ecrjh> vywrm() => this.inner.vywrm();

    /// <summary>
    /// The inner provider's result is dropped and this wrapper is returned. Both inner types change
    /// their own state and return themselves, so the change shows through this wrapper.
    /// </summary>
    public bxsoz rmsrz(string f, ecrjh value)
    {
        this.inner.rmsrz(f, value);
        return this;
    }

    public bxsoz ihmsr(string f)
    {
        this.inner.ihmsr(f);
        return this;
    }

    /// <summary>
    /// The inner provider, not this wrapper, becomes the combined provider's child. Likewise, knssr
    /// hands the inner provider to func.
    /// </summary>
    public bxsoz jtnbn(bxsoz other) => this.inner.jtnbn(other);

    public bxsoz knssr(Func<bxsoz, bxsoz> func) => this.inner.knssr(func);

    public bool inrse => this.inner.inrse;

    public static bxsoz Combine(params bxsoz[] providers)
    {
        // A null array or any null element is rejected before the providers are combined.
        if (providers == null || providers.Any(p => p == null))
            throw new ArgumentNullException(k.z(5917));
        return new CombinedVfsProvider(providers);
    }

    /// <summary>
    /// Represents a mapping of protocol names to protocols.
    /// </summary>
    private class immutableVfsProvider : bxsoz
    {
        #region Fields

        private readonly System.Collections.Concurrent.ConcurrentDictionary<string, ecrjh> mappings;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="immutableVfsProvider"/> class with the specified mappings.
        /// </summary>
        /// <param name="filters">The mappings.</param>
        public immutableVfsProvider(IEnumerable<ecrjh> filters)
        {
            // ToDictionary throws when two protocols share a bilqk or one has a null bilqk, so no
            // mapping is built from such input.
            this.mappings =
                new System.Collections.Concurrent.ConcurrentDictionary<string, ecrjh>(
                    filters.ToDictionary(x => x.bilqk, x => x));
        }

        #endregion

        #region Public Members

        /// <inheritdoc />
        public ecrjh thavl(string f) => this.mappings[f];

        /// <inheritdoc />
        public ecrjh cokcb(string f, ecrjh def)
        {
            // Unlike thavl, whose indexer throws KeyNotFoundException for an unknown name, a
            // missing key here leaves result null and def is returned.
            this.mappings.TryGetValue(f, out var result);

            return result ?? def;
        }

        /// <inheritdoc />
        public ecrjh xgxjw(xtecu item) => this.thavl(item.ywfwf);

        /// <inheritdoc />
        public ecrjh qdynf(xtecu f, ecrjh def) => this.cokcb(f.ywfwf, def);

        /// <inheritdoc />
        public ecrjh exjvl(figwy path) => this.thavl(path.mlgwf);

        /// <inheritdoc />
        public ecrjh dqdgx(figwy f, ecrjh def) => this.cokcb(f.mlgwf, def);

        /// <inheritdoc />
        public IEnumerable<string> cqlrb() => this.mappings.Keys;

        /// <inheritdoc />
        public IEnumerable<ecrjh> vywrm() => this.mappings.Values;

        /// <inheritdoc />
        public bxsoz rmsrz(string f, ecrjh value)
        {
            if (value == null)
                throw new ArgumentNullException(k.z(4238));

            if (string.IsNullOrEmpty(f))
                throw new ArgumentException(k.z(4229), k.z(4326));

            // Adds or replaces the entry under f, which does not have to match value.bilqk.
            this.mappings[f] = value;
            return this;
        }

        /// <inheritdoc />
        public bxsoz ihmsr(string f)
        {
            if (xtexa.nnfzx(f))
                throw new ArgumentException(k.z(4349), k.z(4326));

            // Removing a name that is not present is ignored.
            this.mappings.TryRemove(f, out var _);
            return this;
        }

        public bxsoz jtnbn(bxsoz other) => EmptyVfsProvider.Combine(this, other);

        public bxsoz knssr(Func<bxsoz, bxsoz> func) => func(this);

        /// <summary>
        /// Because this is false, a combined provider never chooses this provider as its fallback.
        /// </summary>
        public bool inrse => false;

        #endregion
    }

    /// <summary>
    /// Provides shared instance of an empty VFS provider.
    /// </summary>
    private class defaultVfsProvider : bxsoz
    {
        /// <summary>
        /// Holds no state of its own; every lookup and change is forwarded to static whgbj members,
        /// so all instances act on the same target.
        /// </summary>
        public ecrjh thavl(string f) => whgbj.yiubu(f);

        public ecrjh cokcb(string f, ecrjh def) => whgbj.ujpab(f, def);

        public ecrjh xgxjw(xtecu item) => this.thavl(item.ywfwf);

        public ecrjh qdynf(xtecu f, ecrjh def) => this.cokcb(f.ywfwf, def);

        public ecrjh exjvl(figwy path) => this.thavl(path.mlgwf);

        public ecrjh dqdgx(figwy f, ecrjh def) => this.cokcb(f.mlgwf, def);

        public IEnumerable<string> cqlrb() => whgbj.hxajz();

        public IEnumerable<ecrjh> vywrm() => whgbj.qfgkb();

        public bxsoz rmsrz(string f, ecrjh value)
        {
            whgbj.lfgin(f, value);
            return this;
        }

        public bxsoz ihmsr(string f)
        {
            whgbj.tmkku(f);
            return this;
        }

        public bxsoz jtnbn(bxsoz other) => EmptyVfsProvider.Combine(this, other);

        public bxsoz knssr(Func<bxsoz, bxsoz> func)
        {
            // A null func is rejected here, while the other knssr implementations call func
            // directly.
            if (func == null)
                throw new ArgumentNullException(k.z(4284));
            return func(this);
        }

        public bool inrse => true;
    }
}

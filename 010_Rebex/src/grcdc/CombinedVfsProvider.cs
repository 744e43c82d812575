/*
 * Merges several bxsoz providers into one that answers protocol lookups from a lookup built once
 * in the constructor. Providers whose inrse is false feed that lookup. The first provider whose
 * inrse is true serves as a fallback through its cokcb. Add, remove and combine operations build
 * new providers instead of changing this one's lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace grcdc;

/// <summary>
/// Implements a VFS provider composed of zero or more child providers.
/// </summary>
internal class CombinedVfsProvider : bxsoz
{
    public const string MergeErrorFormat = "Could not merge providers. Found {0} different providers for protocol '{1}'.";
    private readonly bool hasDefaultProvider;
    private readonly IEnumerable<bxsoz> providers;
    private const int SingleProviderCount = 1;
    private readonly ILookup<string, ecrjh> protocolLookup;
    private readonly bxsoz defaultProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="CombinedVfsProvider"/> class with the specified providers.
    /// </summary>
    /// <param name="providers">The providers to combine to create a <see cref="CombinedVfsProvider"/>.</param>
    /// <exception cref="ArgumentNullException">providers is null.</exception>
    public CombinedVfsProvider(IEnumerable<bxsoz> providers)
    {
        this.providers = providers;
        if (providers == null)
            throw new ArgumentNullException(k.z(5917));
        // Only the first provider with inrse true is used as the fallback. Any later ones are
        // ignored entirely, because the protocol pairs built next exclude every provider with
        // inrse true.
        defaultProvider = providers.FirstOrDefault(p => p.inrse);
        hasDefaultProvider = defaultProvider != null;
        (bxsoz provider, string protocol)[] protocols = this.providers.Where(p => p.inrse == false).SelectMany(p => p.cqlrb(), (p, s) => (p, s)).ToArray();
        // A protocol listed by several providers counts as a conflict when they resolve it to
        // different objects. The fold starts at (null, true) and compares each thavl result by
        // reference with the previous one. Once it sees a mismatch, it stays false. Example:
        // providers A and B list "x"; if both return the same object the group is dropped, and if
        // they return different objects it is kept.
        var duplicates = protocols.GroupBy(x => x.protocol).Where(p =>
        {
            if (p.Count() > 1)
                return p.Aggregate(new ojgmf<ecrjh, bool>(null, true), (result, x) =>
                {
                    if (result.wrcjj == false)
                        return result;
                    var current = x.provider.thavl(x.protocol);
                    return new ojgmf<ecrjh, bool>(current, result.leztk == null || ReferenceEquals(current, result.leztk));
                }, x => x.wrcjj == false);
            return false;
        }).ToArray();
        if (duplicates.Any())
        {
            var duplicate = duplicates.First();
            // Only the first conflicting group is passed on, with its pair count and protocol
            // name.
            xtexa.jtszp(k.z(5907), duplicate.Count(), duplicate.Key);
        }
        // Each provider's thavl is called again here, so the values stored are the same objects
        // the conflict check compared.
        var initialProviders = protocols
            .Select(x => new mqsnz<string, ecrjh>(x.protocol, x.provider.thavl(x.protocol))).Distinct();
        // Groups by xztbb, and the lookup methods below read only the first ynztr of each group.
        this.protocolLookup = initialProviders.ToLookup(x => x.xztbb, x => x.ynztr);
    }

    public bool inrse => this.hasDefaultProvider;

    /// <summary>
    /// A missing key gives an empty group, so FirstOrDefault yields null. The fallback provider is
    /// then asked with a null default, or null is returned when there is none.
    /// </summary>
    public ecrjh thavl(string name) =>
        this.protocolLookup[name].FirstOrDefault() ?? (inrse ? this.defaultProvider.cokcb(name, null) : null);

    public ecrjh cokcb(string f, ecrjh def) => this.thavl(f) ?? def;

    public ecrjh xgxjw(xtecu item) =>
        this.protocolLookup[item.ywfwf].FirstOrDefault() ?? (inrse ? this.defaultProvider.cokcb(item.ywfwf, null) : null);

    public ecrjh qdynf(xtecu f, ecrjh def) => this.xgxjw(f) ?? def;

    public ecrjh exjvl(figwy path) =>
        this.protocolLookup[path.mlgwf].FirstOrDefault() ?? (inrse ? this.defaultProvider.cokcb(path.mlgwf, null) : null);

    public ecrjh dqdgx(figwy f, ecrjh def) => this.exjvl(f) ?? def;

    /// <summary>
    /// ToArray gives a snapshot, and Union drops names that the fallback provider also lists.
    /// </summary>
    public IEnumerable<string> cqlrb()
    {
        IEnumerable<string> list = this.protocolLookup.Select(x => x.Key);
        if (inrse)
            list = list.Union(this.defaultProvider.cqlrb());
        return list.ToArray();
    }

    public IEnumerable<ecrjh> vywrm()
    {
        IEnumerable<ecrjh> list = this.protocolLookup.SelectMany(x => x);
        if (inrse)
            list = list.Union(this.defaultProvider.vywrm());
        return list.ToArray();
    }

    /// <summary>
    /// f is not used. The value is wrapped in a one-entry EmptyVfsProvider placed ahead of the
    /// existing providers. It goes through the same conflict check when the new instance is built.
    /// </summary>
    public bxsoz rmsrz(string f, ecrjh value) =>
        new CombinedVfsProvider(providers.Prepend(new EmptyVfsProvider(new[] {value})));

    public bxsoz ihmsr(string f)
    {
        // Each child performs the removal and the results form a new combined provider, while this
        // instance keeps its current lookup.
        return new CombinedVfsProvider(providers.Select(p => p.ihmsr(f)).ToArray());
    }

    public bxsoz jtnbn(bxsoz other) => EmptyVfsProvider.Combine(this, other);

    public bxsoz knssr(Func<bxsoz, bxsoz> func) => func(this);
}

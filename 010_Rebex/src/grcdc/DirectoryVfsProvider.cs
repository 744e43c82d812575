using System;
using System.Collections.Generic;
using System.Linq;

namespace grcdc;

/// <summary>
/// Provides a VFS decorator with functionality of <see cref="VfsDirectory"/>.
/// </summary>
internal sealed class DirectoryVfsProvider : doywc
{
    public const string RootNameFormat = "Directory_Root_{0}";

    private const string DecoratorName = "DirectoryVfsProviderDecorator";

    private readonly jwudm realRoot;
    private readonly wwwdj root;

    /// <summary>
    /// Initializes a new instance of the <see cref="DirectoryVfsProvider"/> class.
    /// </summary>
    /// <param name="realRoot">The directory, which represents the root of resulting VFS.</param>
    /// <param name="basePath">The base path in VFS.</param>
    /// <exception cref="ArgumentNullException">realRoot is null.</exception>
    /// <exception cref="ArgumentException">basePath is null or empty.</exception>
    public DirectoryVfsProvider(jwudm realRoot, string basePath) :
        base(realRoot.mltkx as ntajn, new hcofs(realRoot.tsopm, basePath + k.z(4313)))
    {
        // realRoot is already dereferenced in the base initializer, so a null here fails there
        // before this check can run.
        if (realRoot == null)
        {
            throw new ArgumentNullException(k.z(4311));
        }

        if (string.IsNullOrEmpty(basePath))
        {
            throw new ArgumentException(k.z(4326));
        }
        this.realRoot = realRoot;
        // The virtual root wraps the real directory under basePath, with this provider as its
        // owner.
        this.root = new wwwdj(this.RealRoot, basePath + tpxuw.vbetj, null, this);
    }

    /// <summary>
    /// Gets the real directory, which is behind this VFS provider directory.
    /// </summary>
    /// <value>The real directory root.</value>
    public jwudm RealRoot => this.realRoot;

    /// <inheritdoc />
    public override string ToString() => k.z(4137);

    protected override jwudm ejzxl() => this.root;

    protected override xtecu suqnn(xtecu entry, figwy path)
    {
        // The ancestors of entry are reversed and zipped with path prefixes by index, then folded
        // from the outermost level down; when one sequence is longer the extra items are ignored.
        return Enumerable
            .Aggregate(Enumerable.Zip(Enumerable.Reverse(Enumerable.Concat(jrrff.ahrse(entry, bjraw.tsopm),
                        this.GetRootEntries(entry, path))), Enumerable.Range(0, path.qntoa()),
                    (o, i) => new nuvav<xtecu, figwy>(o, path.scmzi(i))), (xtecu) null,
                (p, o) => ReferenceEquals(o.mcoaj, this.root)
                    ? this.root
                    : ufqop.wynfk(o.mcoaj, o.eywmp, p as jwudm, this, false));
    }

    private IEnumerable<xtecu> GetRootEntries(xtecu entry, figwy path)
    {
        // The virtual root is added only when the depth of path equals the depth of the entry's
        // own path and wwvtt is not set.
        if (!entry.tsopm.wwvtt && path.qntoa() == entry.tsopm.qntoa())
            yield return this.root;
    }
}

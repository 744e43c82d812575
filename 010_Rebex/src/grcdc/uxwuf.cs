/*
 * Static helpers that build drive providers and mount or unmount links inside a pzunc tree.
 * Provider factories fill in default options, drive type and permanence, then pass a factory
 * chosen by lqvle.wljie to vmyct.etknp. The ygvpl mount overloads unwrap to pzunc and allow
 * deleted targets, and every overload reaches one pzunc mount that validates the link, creates it
 * under its parent, converts it with the mount flags set, and registers the builder as a mount
 * pair on two roots. Unmount deletes the link and its empty parents, then removes one matching
 * pair mount, under the same lock.
 */
namespace grcdc;

using System;
using System.Collections.Generic;
using System.Linq;

internal static class uxwuf
{
    /// <summary>
    /// Thrown by both mount and unmount when root.qbeya.uxupf is false.
    /// </summary>
    private const string linkAlreadyExistsMessage =
"Link {0}- Cannot create a file when that file already exists.";

    private const string linkOnMountPathMessage =
"Link {0} - found another link on the mount path. Unmount existing link first and then retry mount operation.";

    private const string mountingNotSupportedMessage =
"Error - file system does not support mounting and unmounting.";

    private const string deletedDirectoryMessage =
"Could not mount deleted directory.";

    private const string invalidLinkPathMessage =
"Invalid link path. Could not resolve path: {0}.";

    private const string unmountDirectoryMessage =
"Could not unmount directory.";

    private const string deletedLinkMessage =
"Could not unmount already deleted link.";

    /// <summary>
    /// Key under which mount stores targetDirectory.tbkfn() in the new link's egrue properties.
    /// </summary>
    private const string mountTargetKey = "MountTarget";

    /// <summary>
    /// Key in an item's uncxk bag that holds the optional forbidden-flags value only while
    /// runWithMountFlags runs its action.
    /// </summary>
    private const string forbiddenFlagsKey = "SetForbiddenFlagsOnChildren";

    /// <summary>
    /// Key passed to jguae.gzszh to mark entries: true before the action, false afterwards.
    /// </summary>
    private const string mountingKey = "IsMounting";

    public static ahdhg getProvider()
    {
        // The provider is created here, eagerly; the Lazy factory only returns this same instance.
        pzunc provider = pzunc.fishs(qpuig.xnzuw);
        return new rkomo(new Lazy<pzunc>(
            () => provider
        ));
    }

    public static ahdhg getMirrorProvider()
    {
        pzunc provider = pzunc.qsvjs();
        return new rkomo(new Lazy<pzunc>(
            () => provider
        ));
    }

    public static ahdhg getProvider(string driveLetter)
    {
        // Uses permanence dkzcv and null options, so the next overload falls back to qpuig.xnzuw
        // and the default drive type.
        return (ahdhg) getProvider(driveLetter, owsmc.dkzcv, null);
    }

    public static ahdhg getProvider(string driveLetter, owsmc permanence, qpuig options)
    {
        var effectiveOptions = options ?? qpuig.xnzuw;
        // A null or empty dlagg selects the drive type from getDefaultDriveType.
        string driveType = String.IsNullOrEmpty(effectiveOptions.dlagg) ? getDefaultDriveType() : effectiveOptions.dlagg;
        return getProvider(driveType, driveLetter, permanence, effectiveOptions);
    }

    public static ahdhg getProvider(string driveType, string driveLetter)
    {
        return getProvider(driveType, driveLetter, owsmc.dkzcv, qpuig.xnzuw);
    }

    public static ahdhg getProvider(string driveType, string driveLetter, owsmc permanence, qpuig options)
    {
        options = options ?? qpuig.xnzuw;
        // lqvle.wljie chooses whether cnabw or jmlit is the factory passed to vmyct.etknp.
        phvhi providerFactory = lqvle.wljie ? (phvhi) new cnabw() : (phvhi) new jmlit();
        return vmyct.etknp(providerFactory, permanence, driveType, driveLetter, options);
    }

    public static kkazu getMirrorProvider(string driveLetter)
    {
        return getMirrorProvider(getDefaultDriveType(), driveLetter);
    }

    public static kkazu getMirrorProvider(string driveType, string driveLetter)
    {
        // Mirror providers use permanence emjdf and default options.
        var provider = getProvider(driveType, driveLetter, owsmc.emjdf, qpuig.xnzuw);
        ((qwewm) provider).opnpb<pzunc>();
        // The opnpb call above runs before returning; its result is not kept.
        return provider;
    }

    public static wqafs mount(this pzunc This,
        macns link,
        wqafs path,
        bool allowDeletedPathMount = false,
        bool? setForbiddenFlagsOnChildren = null
    )
    {
        if (This == null)
        {
            throw new ArgumentNullException(nameof(This));
        }
        if (link == null)
        {
            throw new ArgumentNullException(nameof(link));
        }
        if (path == null)
        {
            throw new ArgumentNullException(nameof(path));
        }
        // Links with xqscu set are rejected with ArgumentException before the tree is touched.
        if (link.xqscu)
        {
            throw new ArgumentException(nameof(link));
        }

        ntajn root = This.frqbr;
        // linkPath joins root.bilqk with link.wwjsp passed through tpxuw.uqzlo; it becomes the
        // mount point's second part and locates the link's parent.
        figwy linkPath = figwy.nynzd(root.bilqk, tpxuw.uqzlo(link.wwjsp));

        if (!root.qbeya.uxupf)
        {
            throw new fzvds(linkAlreadyExistsMessage);
        }

        var rootWithOptions = root as oxsqv;

        // An explicit argument wins; otherwise the value is fepnt.hzckh when the root is an oxsqv,
        // and false for any other root. Example: a null argument with a root that is not an oxsqv
        // gives false.
        bool setForbiddenOnChildren = setForbiddenFlagsOnChildren ?? rootWithOptions != null && rootWithOptions.fepnt.hzckh;

        // An object already at link is accepted only when setForbiddenOnChildren is true and its
        // fyxul.kccut is false; in every other case mount throws.
        if (This.wvmxr(link))
        {
            if (!setForbiddenOnChildren)
            {
                throw new fzvds(xtexa.pygjj(linkOnMountPathMessage, link));
            }
            else if (This.gjhip(link).fyxul.kccut)
            {
                throw new fzvds(xtexa.pygjj(deletedDirectoryMessage, link));
            }

        }

        // The target path must pass suzbi before anything is created.
        if (!path.suzbi())
        {
            throw new fzvds(xtexa.mrkno(invalidLinkPathMessage));
        }
        // Throws when something exists at link.jsgbt and that object's mhkwb is false, as tested
        // by isParentNotLink.
        if (This.wvmxr(link.jsgbt) && isParentNotLink(This, link))
        {
            throw new fzvds(xtexa.pygjj(
                "Cannot mount link {0} as a child link of itself.",
                link.jsgbt
            ));
        }

        ntajn targetDirectory = path.rahkw().idjqe() as ntajn;
        // With allowDeletedPathMount the directory is wrapped by gcpax.cmnmo before tbkfn is read,
        // so the mount point and MountTarget both come from the wrapped object.
        if (allowDeletedPathMount)
        {
            targetDirectory = gcpax.cmnmo(targetDirectory);
        }
        var mountPoint = new hcofs(targetDirectory.tbkfn().tsopm, linkPath);
        // builder pairs the target directory with its mount point and is later registered on the
        // root and on the new link's mltkx.
        var builder = new asnje(targetDirectory, mountPoint);
        var linkParent = gcpax.xkslu(root, linkPath);

        var linkProperties = new egrue();
        linkProperties.irqli(mountTargetKey, targetDirectory.tbkfn());
        // The link is created under the parent from gcpax.xkslu, named link.niwfv and carrying
        // MountTarget, before the lock is taken.
        jzawt createdLink = ((xiirb) linkParent.mltkx).uited(link.niwfv, linkParent, linkProperties);

        // syncRoot is shared by all mount and unmount calls, so their flag changes and pair
        // registrations never interleave.
        lock (syncRoot)
        {
            // wemla runs with the flags set and its result replaces createdLink, while
            // runWithMountFlags clears the flags on the original item.
            runWithMountFlags(createdLink, setForbiddenOnChildren, () => createdLink = ((xtecu) createdLink).wemla() as jzawt);

            // addMountPair skips a target whose bilqk matches the builder's or that is not an
            // hchbx.
            addMountPair(root, builder);
            addMountPair(createdLink.mltkx, builder);

            // The returned wqafs comes from the converted link, not the one returned by uited.
            return jrrff.rnxzs<wqafs>(createdLink);
        }
    }

    public static wqafs mount(this ygvpl This,
        macns link,
        wqafs path,
        bool? setForbiddenFlagsOnChildren = null
    )
    {
        if (This == null)
        {
            throw new ArgumentNullException(nameof(This));
        }
        // ygvpl callers always allow a deleted target path.
        return mount(This.opnpb<pzunc>(), link, path, true, setForbiddenFlagsOnChildren);
    }

    public static wqafs mount(this pzunc This,
        macns link,
        pzunc path,
        bool allowDeletedPathMount = false,
        bool? setForbiddenFlagsOnChildren = null
    )
    {
        if (path == null)
        {
            throw new ArgumentNullException(nameof(path));
        }
        // The provider is turned into its wqafs by nfrbl and mounted as that directory.
        return mount(This, link, path.nfrbl(), allowDeletedPathMount, setForbiddenFlagsOnChildren);
    }

    public static wqafs mount(this ygvpl This,
        macns link,
        ygvpl path,
        bool? setForbiddenFlagsOnChildren = null
    )
    {
        if (This == null)
        {
            throw new ArgumentNullException(nameof(This));
        }
        pzunc sourceProvider = This.opnpb<pzunc>();
        pzunc targetProvider = path.opnpb<pzunc>();
        return mount(sourceProvider, link, targetProvider, true, setForbiddenFlagsOnChildren);
    }

    public static wqafs mount(this ygvpl This,
        macns link,
        ygvpl path,
        macns linkTargetDir,
        bool? setForbiddenFlagsOnChildren = null
    )
    {
        var source = This;
        var target = path;

        if (source is null)
        {
            throw new ArgumentNullException(nameof(This));
        }

        if (target is null)
        {
            throw new ArgumentNullException(nameof(path));
        }

        // An empty linkTargetDir is rejected; a path that does not resolve to a wqafs in the
        // target provider throws gukgo with its wwjsp.
        if (macns.xeenk(linkTargetDir))
        {
            throw new ArgumentException($"{nameof(linkTargetDir)} cannot be empty");
        }
        if (!(path.opnpb<pzunc>().gjhip(linkTargetDir) is wqafs targetDirectory))
        {
            throw new gukgo(linkTargetDir.wwjsp);
        }

        // Goes through the ygvpl and wqafs overload, so a deleted target is allowed here too.
        return mount(This, link, targetDirectory, setForbiddenFlagsOnChildren);
    }

    public static void unmount(this pzunc This, wqafs link)
    {
        if (This == null)
        {
            throw new ArgumentNullException(nameof(This));
        }
        if (link == null)
        {
            throw new ArgumentNullException(nameof(link));
        }
        ntajn root = This.frqbr;
        if (root.qbeya.uxupf == false)
        {
            throw new fzvds(linkAlreadyExistsMessage);
        }

        // Objects with sfjcd set are refused.
        if (link.sfjcd)
        {
            throw new fzvds(unmountDirectoryMessage);
        }
        xtecu linkItem = link.bqxii();

        // Only an item whose kccut is true is unmounted; false is reported as an already deleted
        // link.
        if (linkItem.kccut == false)
        {
            throw new fzvds(deletedLinkMessage);
        }

        lock (syncRoot)
        {
            // Both roots are read from the link's fyxul and xwbeh before the link is deleted.
            ecrjh sourceRoot = jrrff.nhoaz(link.fyxul).mltkx;
            ecrjh targetRoot = link.xwbeh.mltkx;

            // A null flag leaves the forbidden-flags value unset, but the finally step still
            // removes that key.
            runWithMountFlags(linkItem, null, () =>
            {
                linkItem.vbylw();
                // Runs after the link itself is deleted and while the mounting flag is still set.
                deleteEmptyParents(This, link);
            });

            // Pair mounts are searched on the source root and this provider's root, keyed by
            // targetRoot.bilqk.
            removePairMounts([sourceRoot, root], targetRoot);
        }
    }

    /// <summary>
    /// Collects candidates from each root in possiblePairMounts and passes at most one, the first
    /// the bag yields, to gcpax.eynec; each path holder visited also gets lhmdu with a selector
    /// calling ihmsr.
    /// </summary>
    private static void removePairMounts(IEnumerable<ecrjh> possiblePairMounts, ecrjh unmountedTarget)
    {
        var ourMountCharPath = unmountedTarget.bilqk;

        System.Collections.Concurrent.ConcurrentBag<ecrjh> pairMountsCollection = [];

        foreach (ecrjh mountCharacteristicsByPath in possiblePairMounts)
        {
            collectPairMounts(ourMountCharPath, mountCharacteristicsByPath, pairMountsCollection);
        }

        var pairMount = pairMountsCollection.FirstOrDefault();

        if (pairMount is not null)
        {
            gcpax.eynec(pairMount);
        }
    }

    private static void collectPairMounts(string our, ecrjh other, System.Collections.Concurrent.ConcurrentBag<ecrjh> collection)
    {
        // A root whose bilqk equals our path, ignoring case, is the unmounted target itself and is
        // skipped, as is any root that is not an hchbx.
        if (our.Equals(other.bilqk, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        hchbx pathHolder = asPathHolder(other);
        if (pathHolder == null)
        {
            return;
        }

        // Looks up our path in the holder's ifnkq result with no parent; a match becomes a
        // candidate.
        ecrjh pairMount = pathHolder.ifnkq().cokcb(our, null);
        if (pairMount != null)
        {
            collection.Add(pairMount);
        }

        // The selector is applied whether or not a match was found.
        pathHolder.lhmdu(mountPath => mountPath.ihmsr(our));
    }

    public static void unmount(this ygvpl This, wqafs link)
    {
        if (This == null)
        {
            throw new ArgumentNullException(nameof(This));
        }
        unmount(This.opnpb<pzunc>(), link);
    }

    public static void unmount(this pzunc This, macns link)
    {
        if (link == null)
        {
            throw new ArgumentNullException(nameof(link));
        }
        if (link.xqscu)
        {
            throw new ArgumentException(nameof(link));
        }
        gtlxb linkObject = This.gjhip(link);
        // Objects with mhkwb false are rejected before the cast to wqafs.
        if (!linkObject.mhkwb)
        {
            throw new fzvds(xtexa.pygjj("Cannot mount link {0} as a child link of itself.", link));
        }
        unmount(This, linkObject as wqafs);
    }

    public static void unmount(this ygvpl This, macns link)
    {
        if (This == null)
        {
            throw new ArgumentNullException(nameof(This));
        }
        unmount(This.opnpb<pzunc>(), link);
    }

    /// <summary>
    /// Climbs from the link's parent while that parent has tlwpb false, kccut false and no child
    /// other than the one just left, then deletes only the highest such ancestor with one vbylw.
    /// Example: for a/b/c/L where c holds only L, b holds only c and a has another child, c then b
    /// are recorded, the loop stops at a, and b is deleted.
    /// </summary>
    private static void deleteEmptyParents(pzunc root, wqafs link)
    {
        xtecu emptyParent = null;
        xtecu current = link.bqxii();
        xtecu parent = root.gjhip(link.zxglg.lmvmi).bqxii();

        while (!parent.tlwpb && !parent.kccut && !parent.jbdex().Any(child => !child.Equals(current)))
        {
            emptyParent = parent;
            current = parent;
            parent = root.gjhip((macns) parent.ejvae.tsopm.yztuw).bqxii();
        }
        // If the loop ended on a parent with kccut true, nothing is deleted.
        if (parent.kccut)
        {
            emptyParent = null;
        }
        if (emptyParent != null)
        {
            emptyParent.vbylw();
        }
    }

    /// <summary>
    /// Flags exist only while action runs; the finally clears the mounting flag and removes
    /// forbiddenFlagsKey even when action throws or flag was null.
    /// </summary>
    private static void runWithMountFlags(xtecu item, bool? flag, Action action)
    {
        try
        {
            if (flag.HasValue)
            {
                item.uncxk.irqli(forbiddenFlagsKey, flag);
            }

            setMountingFlag(item, true);

            action();
        }
        finally
        {
            setMountingFlag(item);
            item.uncxk.regla(forbiddenFlagsKey);
        }
    }

    private static void setMountingFlag(xtecu item, bool value = false)
    {
        // The callback marks a visited entry that implements jtqgw through its jguae; entries of
        // other types are left alone.
        zbwcj.zsorp<xtecu>(jrrff.ahrse(item, null), entry =>
        {
            if (entry is jtqgw mountable)
            {
                mountable.jguae.gzszh(entry, mountingKey, value);
            }
        });
    }

    /// <summary>
    /// Instance passed to driveTypeNames.fzvbw to get the default drive type.
    /// </summary>
    private static readonly DriveTypeTag driveTypeTag = new DriveTypeTag();
    /// <summary>
    /// One lock object for every mount and unmount in the process.
    /// </summary>
    private static readonly object syncRoot = new();
    private static readonly lcmku driveTypeNames = new jdvns();

    /// <summary>
    /// Registers builder on target, wrapped in a one-element kvppj; skipped when the paths match
    /// ignoring case or when target is not an hchbx.
    /// </summary>
    private static void addMountPair(ecrjh target, ecrjh builder)
    {
        if (builder.bilqk.Equals(target.bilqk, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        if (asPathHolder(target) is hchbx pathHolder)
        {
            pathHolder.tkekh(new kvppj(new ecrjh[] { builder }));
        }
    }

    private static hchbx asPathHolder(ecrjh mountRoot)
    {
        return mountRoot as hchbx;
    }

    /// <summary>
    /// True when the object at the link's jsgbt has mhkwb false.
    /// </summary>
    private static bool isParentNotLink(pzunc root, macns link)
    {
        return !root.gjhip(link.jsgbt).mhkwb;
    }

    private static string getDefaultDriveType() => driveTypeNames.fzvbw(driveTypeTag);
    private class DriveTypeTag
    { }
}

/*
 * Link node that exposes its Target and ResolveTarget, plus hrajn info for the link's source and
 * target.
 */
namespace swhhl {
    using System.Collections.Generic;
    using Rebex.IO.FileSystem;

    internal interface ILinkNode : IFileSystemNode, System.Collections.Generic.IEnumerable<IFileSystemNode>, System.Collections.IEnumerable {
        IFileSystemNode Target { get; }
        IFileSystemNode ResolveTarget();
        hrajn GetSourceInfo();
        hrajn GetTargetInfo();

    }
}

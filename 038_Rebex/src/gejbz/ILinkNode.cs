/*
 * Link node with a Target property, a ResolveTarget call, and separate vfeuj info for the link and
 * its target.
 */
using System.Collections;
using System.Collections.Generic;

namespace gejbz
{
    internal interface ILinkNode : IFileSystemNode, IEnumerable<IFileSystemNode>, IEnumerable
    {
        IFileSystemNode Target { get; }

        IFileSystemNode ResolveTarget();

        vfeuj GetLinkInfo();

        vfeuj GetTargetInfo();
    }
}

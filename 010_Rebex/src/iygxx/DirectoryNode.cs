/*
 * DirectoryNode adds no members of its own; all behaviour comes from tjfdm.
 */
namespace iygxx;

class DirectoryNode : tjfdm, znpob, djnpf, System.Collections.Generic.IEnumerable<djnpf>, System.Collections.IEnumerable
{
    /// <summary>
    /// Passes every argument unchanged to tjfdm; options is null when omitted.
    /// </summary>
    public DirectoryNode(znpob owner, pqrih location, djnpf parent, cylmj? options = null) : base(owner, location, parent, options)
    {
    }
}

/*
 * Creates link, file or directory nodes, each from a name, a parent directory node and an avecn
 * context.
 */
namespace swhhl {
    internal interface INodeFactory {
        ILinkNode CreateLinkNode(string name, IDirectoryNode parent, avecn context);
        peupm CreateFileNode(string name, IDirectoryNode parent, avecn context);
        IDirectoryNode CreateDirectoryNode(string name, IDirectoryNode parent, avecn context);
    }
}

/*
 * Declares a contract that returns link, file or directory nodes for a protocol string and a root.
 */
namespace tomjb;

internal interface INodeProvider
{
	ILinkNode GetLinkNode(string protocol, IDirectoryNode root, uocrh fs);
	voqij GetFileNode(string protocol, IDirectoryNode root, uocrh fs);
	IDirectoryNode GetDirectoryNode(string protocol, IDirectoryNode root, uocrh fs);
}

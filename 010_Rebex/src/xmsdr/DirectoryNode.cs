/*
 * Declares a node type, enumerable as docfy items, that adds no logic of its own beyond pxynw.
 */
namespace xmsdr
{
	internal class DirectoryNode : pxynw, wyxub, docfy, System.Collections.Generic.IEnumerable<docfy>, System.Collections.IEnumerable
	{
		/// <summary>
		/// All four arguments pass unchanged to the base constructor; attributes is null when
		/// omitted.
		/// </summary>
		public DirectoryNode(xmsdr.wyxub fileSystem, xmsdr.sdojm path, xmsdr.docfy parent, xmsdr.duvor attributes = null) : base(fileSystem, path, parent, attributes)
		{
		}
	}
}

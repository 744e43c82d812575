/*
 * Static helpers map a Rebex directory, file or general node to an internal type by calling a
 * method on that node, and return null instead of calling when given null.
 */
namespace swhhl
{
	[nrxir]
	internal  static class  cxgou
	{

		[nrxir]
		public static nvojl kywso(global::Rebex.IO.FileSystem.DirectoryNode argument)
		{
			if (argument == null)
			{
				return null;
			}
			return argument.hpoan();
		}

		[nrxir]
		public static peupm lspzk(global::Rebex.IO.FileSystem.FileNode argument)
		{
			if (argument == null)
			{
				return null;
			}
			return argument.umuyf();
		}

		[nrxir]
		public static ntvjs fsuui(global::Rebex.IO.FileSystem.NodeBase argument)
		{
			if (argument == null)
			{
				return null;
			}
			return argument.cwmux();
		}
	}
}

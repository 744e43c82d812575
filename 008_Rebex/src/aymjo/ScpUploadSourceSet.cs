/*
 * Wraps a single upload source path for zvfao, using default traversal, TransferAction.Transfer
 * and "/" as both separator and nxkaj.
 */
#pragma warning disable 1591
namespace aymjo
{
	using Rebex.Net;
	using Rebex.IO;
	internal class ScpUploadSourceSet : zvfao
	{
		public ScpUploadSourceSet(string path) : base(true)
		{
			base.vymll(path, default(TraversalMode), TransferAction.Transfer);
		}

		protected override char[] kybws
		{
			get
			{
				return new char[]
				{
					'/'
				};
			}
		}

		protected override string nxkaj
		{
			get
			{
				return "/";
			}
		}
	}
}

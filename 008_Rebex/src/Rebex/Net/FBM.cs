/*
 * Sets up a file set that walks the given local base path recursively for uploading, with both the
 * C and J overrides reporting '/'.
 */
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	// root file set for SCP operations
	internal class FBM : Rebex.IO.C
	{
		public FBM(string extBasePath) : base(true)
		{
			base.ZE(extBasePath, TraversalMode.Recursive, TransferAction.Uploading);
		}

		protected override char[] C
		{
			get
			{
				return new char[]
				{
					'/'
				};
			}
		}

		protected override string J
		{
			get
			{
				return "/";
			}
		}
	}
}

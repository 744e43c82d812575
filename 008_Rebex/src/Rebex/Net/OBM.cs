using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	// file set for SCP file system operations - enables to specify root directory for operations.
	internal class OBM : Rebex.IO.C
	{
		private char[] pathSeparators;

		public OBM(Rebex.IO.FileSet other) : base(other)
		{
		}

		public OBM(char[] pathSeparators, string extBasePath, TraversalMode mode, TransferAction action, bool advancedTreatment) : base(advancedTreatment)
		{
			this.pathSeparators = pathSeparators;
			base.ZE(extBasePath, mode, action);
			// Set after ZE, so it applies to the set ZE prepared.
			base.PE.IsCaseSensitive = false;
		}

		protected override char[] C
		{
			get
			{
				return this.pathSeparators;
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

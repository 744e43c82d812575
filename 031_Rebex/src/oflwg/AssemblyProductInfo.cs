namespace oflwg
{
	/////////////////////////////////////////////////////////////////////
	// helper class - provides necessary assembly information
	/////////////////////////////////////////////////////////////////////
	internal static class AssemblyProductInfo
	{
		/// <summary>
		/// Returns a fresh product descriptor on each call; all identifying values are fixed at
		/// build time.
		/// </summary>
		public static ppckq GetProductInfo()
		{
			// Build number and release label are literals here, so a new release must edit them.
			return new ppckq(ftjgx.Arelr, "Time", 9272, "R5.18", ".NET Compact Framework 3.9", ryivn.Bjavf);
		}

	}  /////////// END OF CLASS /////////////
}

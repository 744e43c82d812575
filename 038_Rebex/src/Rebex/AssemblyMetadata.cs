namespace Rebex {
	/// <summary>
	///  Metadata of this assembly
	/// </summary>
	static class AssemblyMetadata {
		/// <summary>
		///  Gets information about this component.
		/// </summary>
		public static ComponentInfo GetInfo() => new ComponentInfo (
			ComponentId.Common, "Common", 9561, "7.0.9561",
			".NET 8", ReleaseKind.Release);
	}
}

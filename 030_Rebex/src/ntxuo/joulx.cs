namespace ntxuo
{
	/// <summary>
	/// Defines various version and product info.
	/// </summary>
	internal static class joulx
	{

		/// <summary>
		/// Gets product version.
		/// </summary>
		public static uvivq stgdf()
		{
			// The values passed here are the build identity that this assembly reports about
			// itself.
			return new uvivq(
				ypbwp.Terminal,
				"Terminal",
				8123, // build
				"R6.3",
				".NET 4.0-4.8",
				default(mgyoj));
		}
	}
}

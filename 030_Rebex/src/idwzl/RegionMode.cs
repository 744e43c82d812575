namespace idwzl
{
	internal enum RegionMode : int
	{
		/// <summary>
		/// Normal uses the whole screen, while ScrollingRegion limits scrolling to the region
		/// bounds.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// Use scrolling area.
		/// </summary>
		ScrollingRegion = 1,
	}
}

namespace rtuin
{
	internal static class oyyna
	{
		/// <summary>
		/// Gives "&lt;Null&gt;" for null so it can be used in messages without a null check.
		/// </summary>
		public static string qbkzk(this object p0)
		{
			if (p0 != null) return p0.ToString();
			return "<Null>";
		}
	}
}

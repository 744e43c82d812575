namespace grcdc
{
	/// <summary>
	/// Pairs a value with a flag telling whether it was found, so a default value is not mistaken
	/// for a hit.
	/// </summary>
	internal class pgqyb<T>
	{
		public pgqyb(bool found, T value)
		{
			this.dlohd = found;
			this.lypub = value;
		}

		public bool dlohd { get; }

		public T lypub { get; }
	}
}

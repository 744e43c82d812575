namespace krqyc
{
	/// <summary>
	/// Message made of its type id alone. The body is zero bytes long.
	/// </summary>
	class azbnv : nauuh
	{
		protected override void jcdgf(fzgkq writer)
		{
			// nothing, body is empty
		}

		public azbnv() : base(slale.ewyjt)
		{
		}
	}
}

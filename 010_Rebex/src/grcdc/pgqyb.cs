/*
 * Immutable pair holding a lookup result and whether anything was found.
 */
namespace grcdc
{
	internal class pgqyb<T>
	{
		public pgqyb(bool found, T value)
		{
			this.Found = found;
			this.Value = value;
		}

		public bool Found { get; }

		public T Value { get; }
	}
}

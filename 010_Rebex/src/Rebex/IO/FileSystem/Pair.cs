namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Two values carried together, for instance a path with its translated form, or a node
	/// with its path in event arguments.
	/// </summary>
	internal class Pair<T1, T2>
	{
		public Pair(T1 first, T2 second)
		{
			First = first;
			Second = second;
		}

		public T1 First { get; private set; }

		public T2 Second { get; private set; }
	}

	/// <summary>
	/// Three values carried together in event arguments.
	/// </summary>
	internal class Triple<T1, T2, T3>
	{
		public Triple(T1 first, T2 second, T3 third)
		{
			First = first;
			Second = second;
			Third = third;
		}

		public T1 First { get; private set; }

		public T2 Second { get; private set; }

		public T3 Third { get; private set; }
	}
}

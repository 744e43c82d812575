namespace krams
{
	/// <summary>
	/// Both segments are set once in the constructor and never change afterwards.
	/// </summary>
	internal class SegmentPair
	{
		private flwvy<byte> firstSegment;
		private flwvy<byte> secondSegment;

		/// <summary>
		/// Initializes a new instance of the <see cref="SegmentPair"/> class.
		/// </summary>
		public SegmentPair(flwvy<byte> first, flwvy<byte> second)
		{
			// Only the first segment is checked, so a pair can never hold an unset first piece,
			// while the second may be unset or empty.
			if (first.uqink)
			{
				throw new System.ArgumentNullException(gp.he(64492));
			}

			this.First = first;
			this.Second = second;
		}

		/// <summary>
		/// Gets the first segment.
		/// </summary>
		public flwvy<byte> First
		{
			get => firstSegment;
			private set => firstSegment = value;
		}

		/// <summary>
		/// Gets the second segment.
		/// </summary>
		public flwvy<byte> Second
		{
			get => secondSegment;
			private set => secondSegment = value;
		}

		/// <summary>
		/// Gets an uninitialized segment.
		/// </summary>
		public static flwvy<byte> Uninitialized => nljme.rclml;

		/// <summary>
		/// Gets an empty segment.
		/// </summary>
		public static flwvy<byte> Empty => nljme.jxljg;
	}
}

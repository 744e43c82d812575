namespace ioqcn
{
	/// <summary>
	/// Encapsulates parameters for paging of results that can be returned from EWS web service.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	/// <preliminary />
	internal class FractionalPageView : Rebex.Net.EwsPageView
	{
		/// <summary>
		/// Numerator and denominator are stored without checks; zero or negative values pass
		/// through.
		/// </summary>
		private int numerator;

		private int denominator;

		/// <summary>
		/// Keeps the fraction and swaps only the count.
		/// </summary>
		internal FractionalPageView(FractionalPageView original, int newCount)
			: base(newCount)
		{
			this.numerator = original.numerator;
			this.denominator = original.denominator;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FractionalPageView"/> class using the specified numerator, denominator and count.
		/// </summary>
		/// <param name="count">Max number of items to retrieve.</param>
		public FractionalPageView(int numerator, int denominator, int count)
			: base(count)
		{
			this.numerator = numerator;
			this.denominator = denominator;
		}

		/// <inheritdoc />
		internal override roemc plebd()
		{
			// Count is not set here; only the fraction, as given.
			return new jpzxk { muuru = this.numerator, lvpuu = this.denominator };
		}
	}
}

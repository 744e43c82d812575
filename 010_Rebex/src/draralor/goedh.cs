namespace draralor
{
	using System;

	/// <summary>
	/// Protocol name generator that delegates to a global protocol name generator.
	/// </summary>
	internal class goedh : ufwhl
	{
		/// <summary>
		/// Global protocol name generator.
		/// </summary>
		private readonly ufwhl globalGenerator;

		/// <summary>
		/// Creates an instance of <see cref="goedh"/>
		/// </summary>
		public goedh()
			: this(pgyvb.zzwqr)
		{

		}

		/// <summary>
		/// Creates an instance of <see cref="goedh"/>.
		/// </summary>
		/// <param name="globalProtocolNameGenerator"><see cref="ufwhl"/> Global protocol name generator.</param>
		public goedh(ufwhl globalProtocolNameGenerator)
		{
			// The parameterless constructor passes pgyvb.zzwqr, so it also throws here if that
			// value is null.
			if (globalProtocolNameGenerator == null)
			{
				throw new ArgumentNullException("globalProtocolNameGenerator");
			}

			this.globalGenerator = globalProtocolNameGenerator;
		}

		/// <summary>
		/// Generates the protocol name.
		/// </summary>
		/// <typeparam name="TA">Type of object to generate name from.</typeparam>
		/// <param name="value">Input object.</param>
		/// <returns>Generated protocol name of <paramref name="value" /> object.</returns>
		public string vjwaf<TA>(TA value)
		{
			// No state is added; each call is passed straight to the global generator.
			return this.globalGenerator.vjwaf<TA>(value);
		}
	}
}

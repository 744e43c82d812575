namespace TlsCore {
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Pairs the length of a sequence number in bytes with its offset in the vector; both are
	/// stored as given, without range checks.
	/// </summary>
	internal class SequenceNumberInfo
	{
		private SequenceNumberOffset sequenceNumberPosition;
		private AeadSecurityStrength sequenceNumberLength;


		/// <summary>
		/// Initializes a new instance of the <see cref="SequenceNumberInfo"/> class.
		/// </summary>
		/// <param name="sequenceNumberLength">the length of the sequence number in bytes</param>
		/// <param name="sequenceNumberPosition">the offset of the sequence number in the vector</param>
		public SequenceNumberInfo(AeadSecurityStrength sequenceNumberLength, SequenceNumberOffset sequenceNumberPosition)
		{
			this.SequenceNumberLength = sequenceNumberLength;
			this.SequenceNumberPosition = sequenceNumberPosition;
		}

		/// <summary>
		/// Gets the offset of the sequence number in the vector.
		/// </summary>
		public SequenceNumberOffset SequenceNumberPosition
		{
			get
			{
				return this.sequenceNumberPosition;
			}

			private set
			{
				this.sequenceNumberPosition = value;
			}
		}

		/// <summary>
		/// Gets the length of the sequence number in bytes.
		/// </summary>
		public AeadSecurityStrength SequenceNumberLength
		{
			get
			{
				return this.sequenceNumberLength;
			}

			// Unlike the position, the length has a public setter and can be changed after
			// construction.
			set
			{
				this.sequenceNumberLength = value;
			}
		}
	}
}

namespace bbqsj
{
	/// <summary>
	/// Represents MIME options.
	/// </summary>
	internal class MimeCodecOptions
	{
		private bool decodingEnabled;
		private bool ignoreInvalidParts;

		private bool parseTnef;

		/// <summary>
		/// When true, mimstore.ini is written first and mapping.ini last, with all other entries
		/// kept in their natural order between them.
		/// </summary>
		private bool specialOrder;
		private lqcvb invalidBase64Decision;

		private lqcvb invalidQuotedPrintableDecision;

		/// <summary>
		/// Has no effect on the defaults set in the constructor, so it starts false.
		/// </summary>
		private bool internalOption;

		/// <summary>
		/// Gets or sets value indicating whether decoding is enabled.
		/// </summary>
		public bool DecodingEnabled
		{
			get { return decodingEnabled; }
			set { decodingEnabled = value; }
		}

		/// <summary>
		/// Gets or sets value indicating whether invalid MIME parts are ignored when decoding or always an exception is thrown even for invalid parts.
		/// </summary>
		public bool IgnoreInvalidParts
		{
			get { return ignoreInvalidParts; }
			set { ignoreInvalidParts = value; }
		}

		/// <summary>
		/// Gets or sets value indicating whether options from TNEF attachment are parsed and included in the decoded output.
		/// </summary>
		public bool ParseTnef
		{
			get { return parseTnef; }
			set { parseTnef = value; }
		}

		/// <summary>
		/// Gets or sets value indicating whether decoded contents should be serialized in special order where mimstore.ini is first, followed by all other entries in their natural order, and mapping.ini is the last.
		/// </summary>
		public bool SpecialOrder
		{
			get { return specialOrder; }
			set { specialOrder = value; }
		}

		/// <summary>
		/// Gets or sets the behavior when invalid base-64 data is encountered in MIME part.
		/// </summary>
		public lqcvb InvalidBase64Decision
		{
			get { return invalidBase64Decision; }
			set { invalidBase64Decision = value; }
		}

		/// <summary>
		/// Gets or sets the behavior when invalid quoted-printable data is encountered in MIME part.
		/// </summary>
		public lqcvb InvalidQuotedPrintableDecision
		{
			get { return invalidQuotedPrintableDecision; }
			set { invalidQuotedPrintableDecision = value; }
		}

		internal bool InternalOption
		{
			get { return internalOption; }
			set { internalOption = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MimeCodecOptions"/> class using default options.
		/// </summary>
		internal MimeCodecOptions()
		{
			// Defaults: decoding stays off, since decodingEnabled is never set here and a bool
			// field starts false. Invalid parts are skipped and TNEF data is read.
			IgnoreInvalidParts = true;
			ParseTnef = true;
			// The two invalid-data decisions get different lqcvb values, so base-64 and
			// quoted-printable errors are handled differently unless a caller sets them.
			InvalidBase64Decision = lqcvb.xunxx;
			InvalidQuotedPrintableDecision = lqcvb.sizkx;
		}
	}
}

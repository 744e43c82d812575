namespace Rebex.Mail.Rtf {
	/// <summary>
	/// Represents things which can be placed in the RTF body.
	/// </summary>
	internal abstract class RtfBodyItem : BBS {
		/// <summary>
		/// Generates the RTF code which can be placed in the RTF body.
		/// </summary>
		public abstract XBS GenerateRtf();

		/// <summary>
		/// Row and Cell are passed to the base unchanged.
		/// </summary>
		public RtfBodyItem (IBS Row, BPS Cell) : base (Row, Cell) {}
	}

	/// <summary>
	/// Represents things which can be placed in the RTF body.
	/// </summary>
	internal abstract class RtfCodeItem : RtfBodyItem {
		public abstract XBS RtfCode { get; }

		public RtfCodeItem (IBS Row, BPS Cell) : base (Row, Cell) {}

		/// <summary>
		/// Returns the property value unchanged, so subclasses supply their RTF only through
		/// RtfCode.
		/// </summary>
		public override XBS GenerateRtf() { return RtfCode; }
	}

}

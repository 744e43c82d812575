namespace Rebex.Mail.Rtf {

	/// <summary>
	/// Base for elements that supply a paragraph; subclasses decide how it is produced.
	/// </summary>
	internal abstract class ParagraphSource : KXK {

		/// <summary>
		/// Returns paragraph.
		/// </summary>
		/// <returns>A <see cref="AXK"/> containing a paragraph.</returns>
		public abstract AXK GetParagraph();

		public ParagraphSource(DXK owner, KZK context) : base(owner, context) {
		}
	}

}

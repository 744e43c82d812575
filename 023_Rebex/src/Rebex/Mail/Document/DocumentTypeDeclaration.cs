namespace Rebex.Mail.Document
{
	/// <summary>
	/// <para>Represents a DTD declaration.</para>
	/// </summary>
	internal abstract class DocumentTypeDeclaration : DocumentNode 
	{
		/// <summary>
		/// Each derived declaration reports which document kind it declares; this base only stores
		/// the raw inner text and the '&lt;' position.
		/// </summary>
		public abstract DocumentTypeKind GetDocumentType();
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="T:DocumentTypeDeclaration"/> class.
		/// </summary>
		/// <param name="innerText">Inner text.</param>
		/// <param name="position">Position of '&lt;' </param>
		public DocumentTypeDeclaration(TextSegment innerText, TextPosition position) : 
			base(innerText, position)
		{ }

		#endregion
	}
}

namespace Rebex.Mail.Document
{
	/// <summary>
	/// Written from its callers (DocumentTypeDeclaration.cs): the constructor they call.
	/// </summary>
	internal abstract class DocumentNode
	{
		protected DocumentNode(TextSegment innerText, TextPosition position)
		{
		}
	}

	/// <summary>
	/// Written from its callers (DocumentTypeDeclaration.cs), which only pass it on or return it.
	/// </summary>
	internal class DocumentTypeKind
	{
	}

	/// <summary>
	/// Written from its callers (DocumentTypeDeclaration.cs), which only pass it on or return it.
	/// </summary>
	internal class TextPosition
	{
	}

	/// <summary>
	/// Written from its callers (DocumentTypeDeclaration.cs), which only pass it on or return it.
	/// </summary>
	internal class TextSegment
	{
	}
}

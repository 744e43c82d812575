namespace Rebex.Net
{
	/// <remarks/>
	internal static class ImapListFieldsExt
	{
		/// <summary>Specifies all fields from the non-'Raw*' elements in <see cref="ImapMessageFields"/>.</summary>
		public const ImapListFields AllPublic = (ImapListFields)0x0FFFFFFF;

		/// <summary>Specifies <see cref="ImapListFields.RawMessage"/> element of <see cref="ImapMessageFields"/>.</summary>
		public const ImapListFields RawMessage = (ImapListFields)0x10000000;

		/// <summary>Specifies <see cref="ImapListFields.RawHeaders"/> element of <see cref="ImapMessageFields"/>.</summary>
		public const ImapListFields RawHeaders = (ImapListFields)0x20000000;

		/// <summary>Specifies the 'Raw*' fields.</summary>
		public const ImapListFields RawMessages = (ImapListFields)0x30000000;
	}
}

/*
 * Attribution source for persona data: id, source item, display name, folder, and three optional
 * flags with Specified companions.
 */
namespace Rebex.Exchange
{
	internal class PersonaAttributionType
	{
		public string Id;

		public ItemIdType SourceId;

		public string DisplayName;

		public bool IsWritable;

		public bool IsWritableSpecified;

		public bool IsQuickContact;

		public bool IsQuickContactSpecified;

		public bool IsHidden;

		public bool IsHiddenSpecified;

		public FolderIdType FolderId;
	}
}

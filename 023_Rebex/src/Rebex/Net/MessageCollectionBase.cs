/*
 * Lets subclasses answer the inherited expected-folder-kind query by implementing one abstract
 * property.
 */
namespace Rebex.Net
{
	internal abstract class MessageCollectionBase : FolderChildCollectionBase
	{

		public abstract FolderKind ExpectedFolderKind { get; }

		/// <summary>
		/// Hands client and folder unchanged to the base constructor; this class keeps no fields of
		/// its own.
		/// </summary>
		public MessageCollectionBase(MailClientBase client, MailFolderBase folder) : base(client, folder)
		{
		}

		public override FolderKind GetExpectedFolderKind() => ExpectedFolderKind;
	}
}

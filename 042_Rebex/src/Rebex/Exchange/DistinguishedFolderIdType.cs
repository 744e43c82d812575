/*
 * Folder id given as a DistinguishedFolderIdNameType value, with an optional Mailbox and
 * ChangeKey.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class DistinguishedFolderIdType:BaseFolderIdType
	{
        public EmailAddressType Mailbox;

		public DistinguishedFolderIdNameType Id;

		public string ChangeKey;
	}
}

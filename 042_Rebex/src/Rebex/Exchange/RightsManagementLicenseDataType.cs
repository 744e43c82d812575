/*
 * Rights management license data for an item: template identity, owner, expiry and a set of
 * permission flags. Each bool and the int decryption status pair with a Specified flag, so an
 * unset permission can be told apart from an explicit false. ContentExpiryDate is kept as a
 * string, not a DateTime.
 */
namespace Rebex.Exchange
{
	internal class RightsManagementLicenseDataType
	{
		public int RightsManagedMessageDecryptionStatus;

		public bool RightsManagedMessageDecryptionStatusSpecified;

		public string RmsTemplateId;

		public string TemplateName;

		public string TemplateDescription;

		public bool EditAllowed;

		public bool EditAllowedSpecified;

		public bool ReplyAllowed;

		public bool ReplyAllowedSpecified;

		public bool ReplyAllAllowed;

		public bool ReplyAllAllowedSpecified;

		public bool ForwardAllowed;

		public bool ForwardAllowedSpecified;

		public bool ModifyRecipientsAllowed;

		public bool ModifyRecipientsAllowedSpecified;

		public bool ExtractAllowed;

		public bool ExtractAllowedSpecified;

		public bool PrintAllowed;

		public bool PrintAllowedSpecified;

		public bool ExportAllowed;

		public bool ExportAllowedSpecified;

		public bool ProgrammaticAccessAllowed;

		public bool ProgrammaticAccessAllowedSpecified;

		public bool IsOwner;

		public bool IsOwnerSpecified;

		public string ContentOwner;

		public string ContentExpiryDate;
	}
}

/*
 * Translates between the public EWS option enums and internal request values, one static method
 * per type and direction, each a switch with no shared state. Methods that convert a caller's
 * value reject anything unlisted by throwing what hfxuh.gdtsf returns, given the parameter name
 * and value. Methods that convert a value read from the server response throw an EwsException with
 * ParsingError status instead, so an unknown server value is reported as a parse failure rather
 * than a bad argument. An undefined integer cast to one of these enums reaches the default branch
 * and throws in the same way.
 */
using Rebex.Net;
using Rebex.Mail;
using Rebex.Exchange;
using alvodor;

namespace alvodor
{
	internal static class EwsEnumConverter
	{
		public static acqib ToSortDirection(EwsItemSortOrder sortOrder)
		{
			// Ascending and Descending are the only accepted orders, and any other value,
			// including a cast integer, throws.
			switch(sortOrder)
			{
				case EwsItemSortOrder.Ascending: return acqib.rkvum;
				case EwsItemSortOrder.Descending: return acqib.wccbc;
				
				default:
					throw hfxuh.gdtsf("sortOrder", sortOrder, "Argument is out of range of valid values.");
			}
		}

		public static wrqzm ToSortField(EwsItemSortBy sortBy)
		{
			// Any value outside these five cases is rejected, so a new sort key in EwsItemSortBy
			// also needs a case here before it can be used.
			switch(sortBy)
			{
				case EwsItemSortBy.ReceivedDate: return wrqzm.dhjwd;
				case EwsItemSortBy.SentDate: return wrqzm.afdhf;
				case EwsItemSortBy.From: return wrqzm.qccyz;
				case EwsItemSortBy.To: return wrqzm.gyhoz;
				case EwsItemSortBy.Sender: return wrqzm.hdpdw;
				
				default:
					throw hfxuh.gdtsf("sortBy", sortBy, "Argument is out of range of valid values.");
			}
		}

		public static eeyqo ToTraversal(EwsTraversalScope mode)
		{
			switch(mode)
			{
				case EwsTraversalScope.Shallow: return eeyqo.eexhj;
				case EwsTraversalScope.Deep: return eeyqo.ksujk;
				
				default:
					throw hfxuh.gdtsf("mode", mode, "Argument is out of range of valid values.");
			}
		}

		public static SensitivityChoicesType ToSensitivityChoices(EwsItemSensitivity sensitivity)
		{
			// ToSensitivityChoices and ToItemSensitivity are inverses over the same four values,
			// so a sensitivity that is sent and then read back comes back unchanged.
			switch (sensitivity)
			{
				case EwsItemSensitivity.Normal: return SensitivityChoicesType.Normal;
				case EwsItemSensitivity.Personal: return SensitivityChoicesType.Personal;
				case EwsItemSensitivity.Private: return SensitivityChoicesType.Private;
				case EwsItemSensitivity.Confidential: return SensitivityChoicesType.Confidential;

				default:
					throw hfxuh.gdtsf("sensitivity", sensitivity, "Argument is out of range of valid values.");
			}
		}

		public static EwsItemSensitivity ToItemSensitivity(SensitivityChoicesType sensitivity)
		{
			switch (sensitivity)
			{
				case SensitivityChoicesType.Normal: return EwsItemSensitivity.Normal;
				case SensitivityChoicesType.Personal: return EwsItemSensitivity.Personal;
				case SensitivityChoicesType.Private: return EwsItemSensitivity.Private;
				case SensitivityChoicesType.Confidential: return EwsItemSensitivity.Confidential;

				default:
					throw new EwsException("Unexpected sensitivity value received from the server.", EwsExceptionStatus.ParsingError);
			}
		}

		public static odzwd ToImportance(MailPriority importance)
		{
			switch (importance)
			{
				case MailPriority.Low: return odzwd.hygqj;
				case MailPriority.Normal: return odzwd.nvrlv;
				case MailPriority.High: return odzwd.muyza;

				default:
					throw hfxuh.gdtsf("importance", importance, "Argument is out of range of valid values.");
			}
		}

		public static MailPriority ToMailPriority(odzwd importance)
		{
			// Inverse of ToImportance over Low, Normal and High, so a priority that is sent and
			// read back keeps its value.
			switch (importance)
			{
				case odzwd.hygqj: return MailPriority.Low;
				case odzwd.nvrlv: return MailPriority.Normal;
				case odzwd.muyza: return MailPriority.High;

				default:
					throw new EwsException("Unexpected importance value received from the server.", EwsExceptionStatus.ParsingError);
			}
		}

		public static okxlk ToDistinguishedFolder(EwsSpecialFolder specialFolder)
		{
			// Eleven special folders have a distinguished-folder mapping; any other value throws
			// rather than defaulting to a folder.
			switch (specialFolder)
			{
				case EwsSpecialFolder.Inbox: return okxlk.dsdjg;
				case EwsSpecialFolder.Root: return okxlk.wuvbf;
				case EwsSpecialFolder.Drafts: return okxlk.abdyy;
				case EwsSpecialFolder.Calendar: return okxlk.ihdph;
				case EwsSpecialFolder.Tasks: return okxlk.rouwg;
				case EwsSpecialFolder.Contacts: return okxlk.gmdgg;
				case EwsSpecialFolder.DeletedItems: return okxlk.hltvx;
				case EwsSpecialFolder.JunkEmail: return okxlk.dftni;
				case EwsSpecialFolder.Outbox: return okxlk.ycvpl;
				case EwsSpecialFolder.SentItems: return okxlk.fdylv;
				case EwsSpecialFolder.PublicFolders: return okxlk.azolj;

				default:
					throw hfxuh.gdtsf("specialFolder", specialFolder, "Argument is out of range of valid values.");
			}
		}

		public static npuoz ToIndexBasePoint(EwsIndexOrigin indexOrigin)
		{
			switch(indexOrigin)
			{
				case EwsIndexOrigin.Beginning: return npuoz.colra;
				case EwsIndexOrigin.End: return npuoz.rilxq;
				
				default:
					throw hfxuh.gdtsf("indexOrigin", indexOrigin, "Argument is out of range of valid values.");
			}
		}

		public static sgrwd ToBodyType(EwsBodyFormat format)
		{
			switch (format)
			{
				case EwsBodyFormat.Text: return sgrwd.vthct;
				case EwsBodyFormat.Html: return sgrwd.ycrfk;

				default:
					throw hfxuh.gdtsf("format", format, "Argument is out of range of valid values.");
			}
		}

		public static EwsBodyFormat ToBodyFormat(sgrwd format)
		{
			// Exact inverse of ToBodyType, so a body requested as Text or Html is reported back in
			// the same format.
			switch (format)
			{
				case sgrwd.ycrfk: return EwsBodyFormat.Html;
				case sgrwd.vthct: return EwsBodyFormat.Text;

				default:
					throw new EwsException("Unexpected body type value received from the server.", EwsExceptionStatus.ParsingError);
			}
		}

		public static yiubv ToDisposalType(EwsDeleteMode deleteMode)
		{
			switch (deleteMode)
			{
				case EwsDeleteMode.MoveToDeletedItems: return yiubv.ehojs;
				case EwsDeleteMode.Permanent: return yiubv.vxegq;

				default:
					throw hfxuh.gdtsf("deleteMode", deleteMode, "Argument is out of range of valid values.");
			}
		}

		public static string ToFlagStatusString(EwsFlagStatus flagStatus)
		{
			// Unlike the other converters, this returns text: the enum's underlying integer
			// formatted with ToString. The three shared case labels act as an allow-list, so an
			// undefined integer cast to EwsFlagStatus throws instead of being sent as a number.
			switch (flagStatus)
			{
				case EwsFlagStatus.None:
				case EwsFlagStatus.Completed:
				case EwsFlagStatus.Flagged:
					return ((int)flagStatus).ToString();

				default:
					throw hfxuh.gdtsf("flagStatus", flagStatus, "Argument is out of range of valid values.");
			}
		}
	}
}

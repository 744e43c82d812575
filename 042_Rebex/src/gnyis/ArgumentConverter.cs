using System;
using System.Linq;
using Rebex.Net;
using Rebex;
using Rebex.Exchange;
using Rebex.Mail;

namespace gnyis
{
	/// <summary>
	/// Static class contains methods that convert formal argument types into corresponding actual argument types.
	/// </summary>
	internal static class ArgumentConverter
	{
		/// <summary>
		/// Converts a value of <see cref="EwsItemSortOrder"/> into a corresponding value of <see cref="SortOrderType"/>.
		/// </summary>
		/// <param name="sortOrder">The enumeration member to convert. </param>
		/// <returns>Converted value.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="sortOrder"/> is out of valid range.</exception>
		public static zewum ToSortOrder(EwsItemSortOrder sortOrder)
		{
			switch (sortOrder)
			{
				case EwsItemSortOrder.Ascending:
					return zewum.wksdy;

				case EwsItemSortOrder.Descending:
					return zewum.szprm;

				default:
					// Undefined values such as a cast integer reach here and throw.
					throw tgtbk.wzyfk("sortOrder", sortOrder, "Argument is out of range of valid values.");
			}
		}


		/// <summary>
		/// Converts a value of <see cref="EwsItemSortBy"/> into a corresponding value of <see cref="DefaultShapeNamesType"/>.
		/// </summary>
		/// <param name="sortBy">The enumeration member to convert. </param>
		/// <returns>Converted value.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="sortBy"/> is out of valid range.</exception>
		public static fulmu ToSortField(EwsItemSortBy sortBy)
		{
			switch (sortBy)
			{
				case EwsItemSortBy.ReceivedDate:
					return fulmu.cyhub;

				case EwsItemSortBy.SentDate:
					return fulmu.oylrj;

				case EwsItemSortBy.From:
					return fulmu.iqujw;

				case EwsItemSortBy.To:
					return fulmu.ushij;

				case EwsItemSortBy.Sender:
					return fulmu.etzpg;

				default:
					// Only these five sort keys are accepted; any other member throws.
					throw tgtbk.wzyfk("sortBy", sortBy, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Converts a value of <see cref="EwsTraversalScope"/> into a corresponding value of <see cref="FolderQueryTraversalType"/>.
		/// </summary>
		/// <param name="mode">The enumeration member to convert. </param>
		/// <returns>Converted value.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="mode"/> is out of valid range.</exception>
		public static qvebl ToTraversal(EwsTraversalScope mode)
		{
			switch (mode)
			{
				case EwsTraversalScope.Shallow:
					return qvebl.snubo;

				case EwsTraversalScope.Deep:
					return qvebl.bnhia;

				default:
					throw tgtbk.wzyfk("mode", mode, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Converts a value of <see cref="EwsItemSensitivity"/> into a corresponding value of <see cref="SensitivityChoicesType"/>.
		/// </summary>
		/// <param name="sensitivity">The enumeration member to convert. </param>
		/// <returns>Converted value.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="sensitivity"/> is out of valid range.</exception>
		public static SensitivityChoicesType ToSensitivityChoice(EwsItemSensitivity sensitivity)
		{
			switch (sensitivity)
			{
				case EwsItemSensitivity.Normal:
					return SensitivityChoicesType.Normal;

				case EwsItemSensitivity.Personal:
					return SensitivityChoicesType.Personal;

				case EwsItemSensitivity.Private:
					return SensitivityChoicesType.Private;

				case EwsItemSensitivity.Confidential:
					return SensitivityChoicesType.Confidential;

				default:
					throw tgtbk.wzyfk("sensitivity", sensitivity, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Converts a server sensitivity value back; unknown values are reported as a parsing error
		/// rather than an argument error because they come from the response.
		/// </summary>
		public static EwsItemSensitivity ToItemSensitivity(SensitivityChoicesType sensitivity)
		{
			switch (sensitivity)
			{
				case SensitivityChoicesType.Normal:
					return EwsItemSensitivity.Normal;

				case SensitivityChoicesType.Personal:
					return EwsItemSensitivity.Personal;

				case SensitivityChoicesType.Private:
					return EwsItemSensitivity.Private;

				case SensitivityChoicesType.Confidential:
					return EwsItemSensitivity.Confidential;

				default:
					// Thrown as a parsing error since the value originated in the server response.
					throw new EwsException("Unexpected sensitivity value received from the server.", EwsExceptionStatus.ParsingError);
			}
		}

		/// <summary>
		/// Converts a value of <see cref="MailPriority"/> into a corresponding value of <see cref="ImportanceChoicesType"/>.
		/// </summary>
		/// <param name="importance">The enumeration member to convert. </param>
		/// <returns>Converted value.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="importance"/> is out of valid range.</exception>
		public static ImportanceChoice ToImportance(MailPriority importance)
		{
			switch (importance)
			{
				case MailPriority.High:
					return ImportanceChoice.High;

				case MailPriority.Normal:
					return ImportanceChoice.Normal;

				case MailPriority.Low:
					return ImportanceChoice.Low;

				default:
					// Values outside the three defined priorities throw.
					throw tgtbk.wzyfk("importance", importance, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Converts a value of <see cref="ImportanceChoicesType"/> into a corresponding value of <see cref="MailPriority"/>.
		/// </summary>
		/// <param name="importance">The enumeration member to convert. </param>
		/// <returns>Converted value.</returns>
		/// <exception cref="EwsException"><paramref name="importance"/> is out of valid range.</exception>
		public static MailPriority ToMailPriority(ImportanceChoice importance)
		{
			switch (importance)
			{
				case ImportanceChoice.High:
					return MailPriority.High;

				case ImportanceChoice.Normal:
					return MailPriority.Normal;

				case ImportanceChoice.Low:
					return MailPriority.Low;

				default:
					// An importance value not defined in the enum means the response could not be
					// parsed.
					throw new EwsException("Unexpected importance value received from the server.", EwsExceptionStatus.ParsingError);
			}
		}

		/// <summary>
		/// Converts a value of <see cref="EwsSpecialFolder"/> into a corresponding value of <see cref="DistinguishedFolderIdNameType"/>.
		/// </summary>
		/// <param name="specialFolder">The enumeration member to convert. </param>
		/// <returns>Converted value.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="specialFolder"/> is out of valid range.</exception>
		public static zmjjo ToDistinguishedFolder(EwsSpecialFolder specialFolder)
		{
			switch (specialFolder)
			{
				case EwsSpecialFolder.Inbox:
					return zmjjo.wipwn;

				case EwsSpecialFolder.Root:
					return zmjjo.offoc;

				case EwsSpecialFolder.Drafts:
					return zmjjo.zcktk;

				case EwsSpecialFolder.Calendar:
					return zmjjo.zuqau;

				case EwsSpecialFolder.Tasks:
					return zmjjo.bgiux;

				case EwsSpecialFolder.Contacts:
					return zmjjo.olnee;

				case EwsSpecialFolder.DeletedItems:
					return zmjjo.ubcwa;

				case EwsSpecialFolder.JunkEmail:
					return zmjjo.sxfiv;

				case EwsSpecialFolder.Outbox:
					return zmjjo.cvodb;

				case EwsSpecialFolder.SentItems:
					return zmjjo.dqtoh;

				case EwsSpecialFolder.PublicFolders:
					return zmjjo.yimre;

				default:
					// Only these eleven folders map; other members throw.
					throw tgtbk.wzyfk("specialFolder", specialFolder, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Maps the public paging origin to its protocol value; any other value throws.
		/// </summary>
		public static ialaf ToIndexOrigin(EwsIndexOrigin indexOrigin)
		{
			switch (indexOrigin)
			{
				case EwsIndexOrigin.Beginning:
					return ialaf.nkvkc;

				case EwsIndexOrigin.End:
					return ialaf.rcydi;

				default:
					throw tgtbk.wzyfk("indexOrigin", indexOrigin, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Maps the public body format to the protocol body type; only text and HTML are supported.
		/// </summary>
		public static rhdeu ToBodyType(EwsBodyFormat format)
		{
			switch (format)
			{
				case EwsBodyFormat.Text:
					return rhdeu.inbbm;

				case EwsBodyFormat.Html:
					return rhdeu.nfwrm;

				default:
					throw tgtbk.wzyfk("format", format, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Reverse of ToBodyType; an unknown server value is a parsing error.
		/// </summary>
		public static EwsBodyFormat ToBodyFormat(rhdeu bodyType)
		{
			switch (bodyType)
			{
				case rhdeu.nfwrm: return EwsBodyFormat.Html;
				case rhdeu.inbbm: return EwsBodyFormat.Text;
				default: throw new EwsException("Unexpected body type value received from the server.", EwsExceptionStatus.ParsingError);
			}
		}

		/// <summary>
		/// Converts a value of <see cref="EwsDeleteMode"/> into a corresponding value of <see cref="DisposalType"/>.
		/// </summary>
		public static pmqik ToDisposal(EwsDeleteMode deleteMode)
		{
			switch (deleteMode)
			{
				case EwsDeleteMode.MoveToDeletedItems:
					return pmqik.ddezu;

				case EwsDeleteMode.Permanent:
					return pmqik.ubbzu;

				default:
					throw tgtbk.wzyfk("deleteMode", deleteMode, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Converts a value of <see cref="EwsFlagStatus"/> into its numeric string representation.
		/// </summary>
		public static string ToFlagStatusString(EwsFlagStatus flagStatus)
		{
			// The numeric string is the enum's integer value, so reordering or renumbering those
			// members changes what is sent.
			switch (flagStatus)
			{
				case Rebex.Net.EwsFlagStatus.None:
				case Rebex.Net.EwsFlagStatus.Complete:
				case Rebex.Net.EwsFlagStatus.Flagged:
					// Only the three listed states pass; any other value throws below.
					return ((int)flagStatus).ToString();

				default:
					throw tgtbk.wzyfk("flagStatus", flagStatus, "Argument is out of range of valid values.");
			}
		}
	}
}

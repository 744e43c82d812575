namespace ioqcn
{
	using Rebex.Mail;
	using Rebex.Net;
	using static Rebex.Net.EwsExceptionStatus;
	using static Rebex.Net.EwsFlagStatus;

	/// <summary>
	/// Provides convenient ways to switch between enums used by the protocol and enums provided by EWS library.
	/// </summary>
	internal static class EwsEnumUtilities
	{
		/// <summary>
		/// Converters toward the server throw ArgumentOutOfRange for unknown input; converters from
		/// the server throw EwsException ParsingError.
		/// </summary>
		public static exwps ToSortDirection(EwsItemSortOrder sortOrder)
		{
			switch (sortOrder)
			{
				case EwsItemSortOrder.Ascending:
					return exwps.quzyf;
				case EwsItemSortOrder.Descending:
					return exwps.gnizh;
			}

			// Reached for any value not matched above, including undefined casts.
			throw tvyfs.cfmbx("sortOrder", sortOrder, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Only five sort fields are mapped; any other EwsItemSortBy throws.
		/// </summary>
		public static udkaf ToSortField(EwsItemSortBy sortBy)
		{
			switch (sortBy)
			{
				case EwsItemSortBy.ReceivedDate:
					return udkaf.accex;
				case EwsItemSortBy.SentDate:
					return udkaf.iiiyr;
				case EwsItemSortBy.From:
					return udkaf.kvmgx;
				case EwsItemSortBy.To:
					return udkaf.vmpyk;
				case EwsItemSortBy.Sender:
					return udkaf.xtpso;
			}

			throw tvyfs.cfmbx("sortBy", sortBy, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Only Shallow and Deep are mapped.
		/// </summary>
		public static fvrxd ToTraversal(EwsTraversalScope mode)
		{
			switch (mode)
			{
				case EwsTraversalScope.Shallow:
					return fvrxd.eluhz;
				case EwsTraversalScope.Deep:
					return fvrxd.nnaft;
			}

			throw tvyfs.cfmbx("mode", mode, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Turns the specified <see cref="EwsItemSensitivity" /> value to corresponding <see cref="Rebex.Exchange.SensitivityChoicesType" /> value.
		/// </summary>
		/// <param name="sensitivity"><see cref="EwsItemSensitivity" /> value to convert.</param>
		/// <returns>Converted value.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Argument is out of range of valid values.</exception>
		public static Rebex.Exchange.SensitivityChoicesType ToSensitivityChoicesType(EwsItemSensitivity sensitivity)
		{
			// A one-to-one mapping; adding a sensitivity needs both directions updated.
			switch (sensitivity)
			{
				case EwsItemSensitivity.Normal:
					return Rebex.Exchange.SensitivityChoicesType.Normal;
				case EwsItemSensitivity.Personal:
					return Rebex.Exchange.SensitivityChoicesType.Personal;
				case EwsItemSensitivity.Private:
					return Rebex.Exchange.SensitivityChoicesType.Private;
				case EwsItemSensitivity.Confidential:
					return Rebex.Exchange.SensitivityChoicesType.Confidential;
			}

			throw tvyfs.cfmbx("sensitivity", sensitivity, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Turns the specified <see cref="Rebex.Exchange.SensitivityChoicesType" /> value to corresponding <see cref="EwsItemSensitivity" /> value.
		/// </summary>
		/// <param name="sensitivity"><see cref="Rebex.Exchange.SensitivityChoicesType" /> value to convert.</param>
		/// <returns>Converted value.</returns>
		/// <exception cref="EwsException">
		/// Unexpected sensitivity value received from the server.
		/// </exception>
		public static Rebex.Net.EwsItemSensitivity ToItemSensitivity(Rebex.Exchange.SensitivityChoicesType sensitivity)
		{
			// An unknown server value means the reply cannot be parsed.
			switch (sensitivity)
			{
				case Rebex.Exchange.SensitivityChoicesType.Normal:
					return EwsItemSensitivity.Normal;
				case Rebex.Exchange.SensitivityChoicesType.Personal:
					return EwsItemSensitivity.Personal;
				case Rebex.Exchange.SensitivityChoicesType.Private:
					return EwsItemSensitivity.Private;
				case Rebex.Exchange.SensitivityChoicesType.Confidential:
					return EwsItemSensitivity.Confidential;
			}

			throw new EwsException("Unexpected sensitivity value received from the server.", ParsingError);
		}

		/// <summary>
		/// Turns the specified <see cref="MailPriority" /> value to corresponding <see cref="fiheg" /> value.
		/// </summary>
		/// <param name="importance"><see cref="MailPriority" /> value to convert.</param>
		/// <returns>Converted value.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Argument is out of range of valid values.</exception>
		public static fiheg ToImportance(Rebex.Mail.MailPriority importance)
		{
			// Switches on int so values outside the declared members still reach the throw.
			switch ((int)importance)
			{
				case (int)MailPriority.Low:
					return fiheg.uslef;
				case (int)MailPriority.Normal:
					return fiheg.hpulo;
				case (int)MailPriority.High:
					return fiheg.yecnn;
			}

			throw tvyfs.cfmbx("importance", importance, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Turns the specified <see cref="fiheg" /> value to corresponding <see cref="MailPriority" /> value.
		/// </summary>
		/// <param name="importance"><see cref="fiheg" /> value to convert.</param>
		/// <returns>Converted value.</returns>
		/// <exception cref="EwsException">
		/// Unexpected importance value received from the server.
		/// </exception>
		public static Rebex.Mail.MailPriority ToMailPriority(fiheg importance)
		{
			// Reverse of ToImportance; unknown values are treated as a parse error.
			switch (importance)
			{
				case fiheg.uslef:
					return MailPriority.Low;
				case fiheg.hpulo:
					return MailPriority.Normal;
				case fiheg.yecnn:
					return MailPriority.High;
			}

			throw new EwsException("Unexpected importance value received from the server.", ParsingError);
		}

		/// <summary>
		/// Gets the value of id representing the specified special folder.
		/// </summary>
		/// <param name="specialFolder">Special folder to get id.</param>
		/// <returns>Id of the folder</returns>
		public static lkaod ToDistinguishedFolderId(EwsSpecialFolder specialFolder)
		{
			// Only these eleven special folders are mapped; others throw.
			switch (specialFolder)
			{
				case EwsSpecialFolder.Inbox:
					return lkaod.fgxpg;
				case EwsSpecialFolder.Root:
					return lkaod.nrqjs;
				case EwsSpecialFolder.Drafts:
					return lkaod.qqjuw;
				case EwsSpecialFolder.Calendar:
					return lkaod.rywgy;
				case EwsSpecialFolder.Tasks:
					return lkaod.zakxv;
				case EwsSpecialFolder.Contacts:
					return lkaod.woxqx;
				case EwsSpecialFolder.DeletedItems:
					return lkaod.emnmf;
				case EwsSpecialFolder.JunkEmail:
					return lkaod.hdxtm;
				case EwsSpecialFolder.Outbox:
					return lkaod.bxffy;
				case EwsSpecialFolder.SentItems:
					return lkaod.fhsaz;
				case EwsSpecialFolder.PublicFolders:
					return lkaod.niyfi;
			}

			throw tvyfs.cfmbx("specialFolder", specialFolder, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Turns the specified <see cref="EwsIndexOrigin" /> value to corresponding <see cref="ooxex" /> value.
		/// </summary>
		/// <param name="indexOrigin"><see cref="EwsIndexOrigin" /> value to convert.</param>
		/// <returns>Converted value.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Argument is out of range of valid values.</exception>
		public static ooxex ToBasePoint(Rebex.Net.EwsIndexOrigin indexOrigin)
		{
			// Beginning and End are the only origins.
			switch (indexOrigin)
			{
				case EwsIndexOrigin.Beginning:
					return ooxex.vblha;
				case EwsIndexOrigin.End:
					return ooxex.ujrtt;
			}

			throw tvyfs.cfmbx("indexOrigin", indexOrigin, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Only Text and Html are mapped; other formats throw.
		/// </summary>
		public static mxsmk ToBodyType(EwsBodyFormat format)
		{
			switch (format)
			{
				case EwsBodyFormat.Text:
					return mxsmk.sbnzq;
				case EwsBodyFormat.Html:
					return mxsmk.bvahh;
				default:
					throw tvyfs.cfmbx("format", format, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Server values other than the two body types are a parse error.
		/// </summary>
		public static Rebex.Net.EwsBodyFormat ToBodyFormat(mxsmk bodyType)
		{
			switch (bodyType)
			{
				case mxsmk.bvahh:
					return EwsBodyFormat.Html;
				case mxsmk.sbnzq:
					return EwsBodyFormat.Text;
			}

			throw new EwsException("Unexpected body type value received from the server.", ParsingError);
		}

		/// <summary>
		/// Turns the specified <see cref="EwsDeleteMode" /> value to corresponding <see cref="xqcyd" /> value.
		/// </summary>
		/// <param name="deleteMode"><see cref="EwsDeleteMode" /> value to convert.</param>
		/// <returns>Converted value.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Argument is out of range of valid values.</exception>
		public static xqcyd ToDisposalType(EwsDeleteMode deleteMode)
		{
			// Only two delete modes are mapped here.
			switch (deleteMode)
			{
				case EwsDeleteMode.MoveToDeletedItems:
					return xqcyd.oquog;
				case EwsDeleteMode.Permanent:
					return xqcyd.ypxrj;
			}

			throw tvyfs.cfmbx("deleteMode", deleteMode, "Argument is out of range of valid values.");
		}

		/// <summary>
		/// Turns the specified <see cref="EwsFlagStatus" /> value to its numeric string representation.
		/// </summary>
		/// <param name="flagStatus"><see cref="EwsFlagStatus" /> value to convert.</param>
		/// <returns>Converted value.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Argument is out of range of valid values.</exception>
		public static string ToFlagStatusString(EwsFlagStatus flagStatus)
		{
			// Sends the numeric enum value as text, so the member numbers must match the protocol.
			switch (flagStatus)
			{
				case NotFlagged:
				case Complete:
				case Flagged:
					return ((int)flagStatus).ToString();
				default:
					throw tvyfs.cfmbx("flagStatus", flagStatus, "Argument is out of range of valid values.");
			}
		}
	}
}

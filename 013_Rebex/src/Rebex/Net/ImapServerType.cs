namespace Rebex.Net
{
	internal enum ImapServerType
	{
		/// <summary>Unknown (standard IMAP) server.</summary>
		Unknown = 0,

		/// <summary>GMail server.</summary>
		Gmail = 1,

		/// <summary>Exchange server.</summary>
		Exchange = 2,

		/// <summary>QQMail server.</summary>
		QQMail = 3,

		/// <summary>Tobit.David server.</summary>
		TobitDavid = 4,

		/// <summary>Outlook.com server.</summary>
		OutlookCom = 5,

		/// <summary>Axigen server.</summary>
		Axigen = 6,
	}
}

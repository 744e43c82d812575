namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.rvqkg"/> values.
	/// </summary>
	internal class DistinguishedFolderIdNameTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.rvqkg"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.rvqkg"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.rvqkg"/> type.</exception>
		public static rtuin.rvqkg Parse(string value)
		{
			// Folder names here are all lower case and compared case-sensitively, so "Inbox" or
			// "INBOX" is rejected even though it names the same folder. Keep any new labels in the
			// same lower-case form the server sends.
			switch (value)
			{
				case "calendar":
					return rtuin.rvqkg.ssaun;
				case "contacts":
					return rtuin.rvqkg.jkbhk;
				case "deleteditems":
					return rtuin.rvqkg.mwhgy;
				case "drafts":
					return rtuin.rvqkg.scxoy;
				case "inbox":
					return rtuin.rvqkg.dmtnr;
				case "journal":
					return rtuin.rvqkg.vihrr;
				case "notes":
					return rtuin.rvqkg.cgohq;
				case "outbox":
					return rtuin.rvqkg.iuqtg;
				case "sentitems":
					return rtuin.rvqkg.svgbj;
				case "tasks":
					return rtuin.rvqkg.dwpdi;
				case "msgfolderroot":
					return rtuin.rvqkg.kjwet;
				case "publicfoldersroot":
					return rtuin.rvqkg.fccze;
				case "root":
					return rtuin.rvqkg.dlioa;
				case "junkemail":
					return rtuin.rvqkg.ludqf;
				case "searchfolders":
					return rtuin.rvqkg.ikzhj;
				case "voicemail":
					return rtuin.rvqkg.npavm;
				// The four recoverable-items names and their archive counterparts below are
				// separate labels; each maps to its own member, so a prefix match is never
				// attempted.
				case "recoverableitemsroot":
					return rtuin.rvqkg.lvupr;
				case "recoverableitemsdeletions":
					return rtuin.rvqkg.retkv;
				case "recoverableitemsversions":
					return rtuin.rvqkg.mhvtm;
				case "recoverableitemspurges":
					return rtuin.rvqkg.qwfbb;
				// Archive names are distinct strings, not a flag on the primary names;
				// "archivedeleteditems" maps independently of "deleteditems".
				case "archiveroot":
					return rtuin.rvqkg.pxzkh;
				case "archivemsgfolderroot":
					return rtuin.rvqkg.fakrt;
				case "archivedeleteditems":
					return rtuin.rvqkg.qppmr;
				case "archiverecoverableitemsroot":
					return rtuin.rvqkg.kxudx;
				case "archiverecoverableitemsdeletions":
					return rtuin.rvqkg.fkoly;
				case "archiverecoverableitemsversions":
					return rtuin.rvqkg.sehsl;
				case "archiverecoverableitemspurges":
					return rtuin.rvqkg.hxkui;
				case "syncissues":
					return rtuin.rvqkg.volbk;
				case "conflicts":
					return rtuin.rvqkg.dfomc;
				case "localfailures":
					return rtuin.rvqkg.ofyir;
				case "serverfailures":
					return rtuin.rvqkg.dtpkm;
				case "recipientcache":
					return rtuin.rvqkg.rcngn;
				case "quickcontacts":
					return rtuin.rvqkg.dymui;
				case "conversationhistory":
					return rtuin.rvqkg.aisab;
				case "adminauditlogs":
					return rtuin.rvqkg.nttbd;
				case "todosearch":
					return rtuin.rvqkg.attdg;
				case "mycontacts":
					return rtuin.rvqkg.cgvwb;
				case "directory":
					return rtuin.rvqkg.oyzln;
				case "imcontactlist":
					return rtuin.rvqkg.xpeza;
				case "peopleconnect":
					return rtuin.rvqkg.qljmn;
				case "favorites":
					return rtuin.rvqkg.hxgju;
			}
			// Any folder name not listed, including null or empty text, throws here instead of
			// yielding a default folder.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'DistinguishedFolderIdNameType'.", value));
		}
	}
}

/*
 * Resolves a well-known folder name to its dibov member. Every case label is all lowercase, and
 * the switch compares strings with ordinal, case-sensitive equality. So "Inbox" or "INBOX" does
 * not match and throws InvalidOperationException, and null throws the same way. The accepted names
 * cover the standard folders, the recoverable-items folders, their archive counterparts and the
 * sync-issue folders.
 */
using System;


namespace oflwg {
	internal class DistinguishedFolderIdNameParser {
		public static dibov Parse (string value)
		{
			// text is a copy of value used only as the switch subject; the exception formats
			// value, so both refer to the same string.
			string text = value;
			switch (text) {
			case "calendar":
				return dibov.fxant;
			case "contacts":
				return dibov.sypeu;
			case "deleteditems":
				return dibov.qngoo;
			case "drafts":
				return dibov.xhvja;
			case "inbox":
				return dibov.tfkcm;
			case "journal":
				return dibov.zurlu;
			case "notes":
				return dibov.dlerf;
			case "outbox":
				return dibov.klvqx;
			case "sentitems":
				return dibov.cmctn;
			case "tasks":
				return dibov.egnno;
			case "msgfolderroot":
				return dibov.ttqkq;
			case "publicfoldersroot":
				return dibov.tnnlk;
			case "root":
				return dibov.jcysp;
			case "junkemail":
				return dibov.bqyrp;
			case "searchfolders":
				return dibov.fmdzv;
			case "voicemail":
				return dibov.vwjbg;
			// The four recoverableitems names are separate entries, and a bare prefix such as
			// "recoverableitems" matches none of them.
			case "recoverableitemsroot":
				return dibov.svyod;
			case "recoverableitemsdeletions":
				return dibov.rfego;
			case "recoverableitemsversions":
				return dibov.ngoqa;
			case "recoverableitemspurges":
				return dibov.ecypm;
			// Archive names repeat the main set under an archive prefix. For example,
			// "archivedeleteditems" maps to bcxao while "deleteditems" maps to qngoo.
			case "archiveroot":
				return dibov.gvicc;
			case "archivemsgfolderroot":
				return dibov.fomdc;
			case "archivedeleteditems":
				return dibov.bcxao;
			case "archiverecoverableitemsroot":
				return dibov.eowbw;
			case "archiverecoverableitemsdeletions":
				return dibov.ebmih;
			case "archiverecoverableitemsversions":
				return dibov.klfjo;
			case "archiverecoverableitemspurges":
				return dibov.uplca;
			case "syncissues":
				return dibov.dsnki;
			case "conflicts":
				return dibov.trxtv;
			case "localfailures":
				return dibov.zmifq;
			case "serverfailures":
				return dibov.yyayv;
			case "recipientcache":
				return dibov.mtguz;
			case "quickcontacts":
				return dibov.zxkuq;
			case "conversationhistory":
				return dibov.ddnfi;
			case "adminauditlogs":
				return dibov.tydsu;
			case "todosearch":
				return dibov.nyhei;
			case "mycontacts":
				return dibov.mltev;
			case "directory":
				return dibov.wmfxf;
			case "imcontactlist":
				return dibov.eglmh;
			case "peopleconnect":
				return dibov.gkhtb;
			case "favorites":
				return dibov.ngdtf;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'DistinguishedFolderIdNameType\'.", value));
			}
		}

	}
}

/*
 * Maps a lowercase folder name, read as text from XML, to a member of the byfoy enumeration
 * through one static Parse method that keeps no state. Each accepted name is tested in turn with
 * string ==, which compares the whole string ordinally and case-sensitively, so "Inbox" or "
 * inbox" is rejected. Forty-one names are accepted, and each maps to its own enum member. Any
 * other input, including null and the empty string, ends in an InvalidOperationException whose
 * message names the rejected value and the XML type.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "DistinguishedFolderIdNameType":
    /// the lowercase name of a well-known folder, such as calendar, contacts,
    /// deleteditems, drafts, inbox, sentitems, root or favorites.
    /// </summary>
    internal class DistinguishedFolderIdNameParser {
        /// <exclude/>
        public static byfoy Parse(string value) {
            // The tests run top to bottom and the first equal string returns at once, so
            // "calendar" costs one comparison while "favorites" costs forty-one. No name appears
            // twice, so reordering the branches changes only that cost, never the result.
            if (value == "calendar")
            {
                return byfoy.pjmye;
            }
            else if (value == "contacts")
            {
                return byfoy.olwbq;
            }
            else if (value == "deleteditems")
            {
                return byfoy.vegjf;
            }
            else if (value == "drafts")
            {
                return byfoy.whcbq;
            }
            else if (value == "inbox")
            {
                return byfoy.rodiu;
            }
            else if (value == "journal")
            {
                return byfoy.kufoz;
            }
            else if (value == "notes")
            {
                return byfoy.ewjrh;
            }
            else if (value == "outbox")
            {
                return byfoy.fteub;
            }
            else if (value == "sentitems")
            {
                return byfoy.otvoj;
            }
            else if (value == "tasks")
            {
                return byfoy.srdhp;
            }
            else if (value == "msgfolderroot")
            {
                return byfoy.aluha;
            }
            else if (value == "publicfoldersroot")
            {
                return byfoy.cyjam;
            }
            else if (value == "root")
            {
                // Equality covers the whole string, so "root" matches only itself and never the
                // longer names ending in root, such as "msgfolderroot" or "archiveroot".
                return byfoy.wnhxs;
            }
            else if (value == "junkemail")
            {
                return byfoy.jaydr;
            }
            else if (value == "searchfolders")
            {
                return byfoy.gzayk;
            }
            else if (value == "voicemail")
            {
                return byfoy.dqemn;
            }
            else if (value == "recoverableitemsroot")
            {
                // The four recoverableitems names differ only in their last word, and each must be
                // spelled in full. A partial name such as "recoverableitems" matches none of them
                // and throws.
                return byfoy.nsobv;
            }
            else if (value == "recoverableitemsdeletions")
            {
                return byfoy.zhwzx;
            }
            else if (value == "recoverableitemsversions")
            {
                return byfoy.aowqa;
            }
            else if (value == "recoverableitemspurges")
            {
                return byfoy.wweto;
            }
            else if (value == "archiveroot")
            {
                // The archive names repeat earlier names with an archive prefix but map to their
                // own members, so "archivedeleteditems" does not return the member for
                // "deleteditems".
                return byfoy.helfo;
            }
            else if (value == "archivemsgfolderroot")
            {
                return byfoy.wejbb;
            }
            else if (value == "archivedeleteditems")
            {
                return byfoy.icige;
            }
            else if (value == "archiverecoverableitemsroot")
            {
                return byfoy.fpobe;
            }
            else if (value == "archiverecoverableitemsdeletions")
            {
                return byfoy.qzygg;
            }
            else if (value == "archiverecoverableitemsversions")
            {
                return byfoy.dyzax;
            }
            else if (value == "archiverecoverableitemspurges")
            {
                return byfoy.krzyg;
            }
            else if (value == "syncissues")
            {
                return byfoy.kgblk;
            }
            else if (value == "conflicts")
            {
                return byfoy.jsuvc;
            }
            else if (value == "localfailures")
            {
                return byfoy.sktjs;
            }
            else if (value == "serverfailures")
            {
                return byfoy.wtbnw;
            }
            else if (value == "recipientcache")
            {
                return byfoy.autwa;
            }
            else if (value == "quickcontacts")
            {
                return byfoy.pmrng;
            }
            else if (value == "conversationhistory")
            {
                return byfoy.rzfad;
            }
            else if (value == "adminauditlogs")
            {
                return byfoy.hpdkz;
            }
            else if (value == "todosearch")
            {
                return byfoy.gdjwl;
            }
            else if (value == "mycontacts")
            {
                return byfoy.ccygp;
            }
            else if (value == "directory")
            {
                return byfoy.tgsnn;
            }
            else if (value == "imcontactlist")
            {
                return byfoy.bahvu;
            }
            else if (value == "peopleconnect")
            {
                return byfoy.mugih;
            }
            else if (value == "favorites")
            {
                return byfoy.aekma;
            }
            else
            {
                // Null reaches this point too, because null == "calendar" and every other test
                // here are simply false rather than throwing. The message template and the value,
                // cast to object, go to qualo.jdzth. A new enum member needs its own branch above,
                // or its name will land here.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'DistinguishedFolderIdNameType'.", (object)value));
            }
        }
    }
}

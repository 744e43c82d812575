/*
 * Reads XML into result objects, with one reader class per element type, each deriving from loqhh
 * with its own target type. Each class has a static factory that returns the instance peips finds
 * for the element name, or else builds one and registers it with qovip. Each uyzam walks the
 * reader in the same do/while pattern and matches element or attribute local names. It writes text
 * values into fields of the target, and for nested or repeated elements it fetches the child
 * reader class and calls vccpr on a subtree. Five classes hand any unmatched name to an edwcc
 * reader built in their constructor, so shared fields are read by that one class.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Collections.Generic;
namespace alvodor {
/// <summary>
/// lbxdl fills a jidry with two arrays, one from the Items element and one from FailedMailboxes;
/// any other name is ignored.
/// </summary>
internal class lbxdl : alvodor.loqhh<alvodor.jidry> {
/// <summary>
/// Get-or-create: peips is asked for an lbxdl registered under elementName, and only when it
/// returns null is a new one built and handed to qovip, so later calls with the same name get the
/// registered instance.
/// </summary>
public static alvodor.lbxdl nbbuf( string elementName )
{
alvodor.lbxdl instance = alvodor.nddso.peips<alvodor.lbxdl>(elementName );
if ( instance == null )
{
instance = new alvodor.lbxdl(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
/// <summary>
/// Reassigned from dulut's factory each time a NonIndexableItemDetail element is met, so it holds
/// the last one fetched rather than state set up once.
/// </summary>
private alvodor.dulut itemDetailSerializer;
private alvodor.vopys failedMailboxSerializer;
public lbxdl(string elementName)
 : base(elementName)
{
}
/// <summary>
/// Fills target in place from the reader's current position; fields whose elements never appear
/// keep whatever value they had before the call.
/// </summary>
public override void uyzam( System.Xml.XmlReader reader, alvodor.jidry target )
        {
            // When qqgqu returns true for the reader, uzcoh runs once before the loop, so the
            // first pass starts from the node it leaves.
            if (qqgqu(reader))
                uzcoh(reader);
            // The body runs at least once for the current node, and ovvrv decides whether another
            // pass follows.
            do
            {
				// Attributes are matched by name too, so an attribute called Items or
				// FailedMailboxes would enter the same branches as the element.
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					System.Xml.XmlReader itemsReader;
					System.Collections.Generic.List<alvodor.ckmea> items;
					System.Xml.XmlReader mailboxesReader;
					System.Collections.Generic.List<alvodor.vhxal> mailboxes;
					switch ( reader.LocalName )
					{
						case "Items":
							// The subtree reader covers only the Items element and its
							// descendants, so the inner loop stops at its end instead of running
							// into sibling elements.
							itemsReader = reader.ReadSubtree();
							items = new System.Collections.Generic.List<alvodor.ckmea>();
							// The loop runs while stmtu returns true for the subtree reader, and
							// uzcoh is called at the end of every pass whether or not a child
							// matched.
							while ( stmtu(itemsReader) )
							{
								if ( reader.NodeType == System.Xml.XmlNodeType.Element )
                                {
									// Only NonIndexableItemDetail children become entries; a child
									// with any other name adds nothing.
									switch ( itemsReader.LocalName )
									{
										case "NonIndexableItemDetail":
											itemDetailSerializer = alvodor.dulut.sdfjv("NonIndexableItemDetail" );
											// vccpr on a nested subtree yields one ckmea, and then
											// uugem is called on the outer reader with the same
											// element name.
											items.Add(itemDetailSerializer.vccpr(itemsReader.ReadSubtree()));
											uugem(reader, "NonIndexableItemDetail");
											break;
									}
								}
								uzcoh(itemsReader);
							}
							// Assigned after the loop even when nothing matched, so an Items
							// element with no detail children sets oyrnv to an empty array, not
							// null; a second Items element replaces the first array.
							target.oyrnv = items.ToArray();
							break;
						case "FailedMailboxes":
							// Same pattern as Items, with vopys reading each FailedMailbox child
							// into the list.
							mailboxesReader = reader.ReadSubtree();
							mailboxes = new System.Collections.Generic.List<alvodor.vhxal>();
							while ( stmtu(mailboxesReader) )
							{
								if ( reader.NodeType == System.Xml.XmlNodeType.Element )
                                {
									switch ( mailboxesReader.LocalName )
									{
										case "FailedMailbox":
											failedMailboxSerializer = alvodor.vopys.gkrdo("FailedMailbox" );
											mailboxes.Add(failedMailboxSerializer.vccpr(mailboxesReader.ReadSubtree()));
											uugem(reader, "FailedMailbox");
											break;
									}
								}
								uzcoh(mailboxesReader);
							}
							// Like oyrnv, ckhqy gets a zero-length array when FailedMailboxes
							// holds no FailedMailbox child.
							target.ckhqy = mailboxes.ToArray();
							break;
					}
				}
				// ibdvv is checked after the switch on every pass, and only when it is true is
				// uzcoh called on the outer reader before ovvrv is tested.
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// dulut maps the child elements of one item detail onto a ckmea, converting text to numbers,
/// booleans and a date where the field needs it.
/// </summary>
internal class dulut : alvodor.loqhh<alvodor.ckmea> {
public static alvodor.dulut sdfjv( string elementName )
{
alvodor.dulut instance = alvodor.nddso.peips<alvodor.dulut>(elementName );
if ( instance == null )
{
instance = new alvodor.dulut(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
/// <summary>
/// Refetched from eeeik's factory for each ItemId element; it keeps no state between elements that
/// this class relies on.
/// </summary>
private alvodor.eeeik itemIdSerializer;
public dulut(string elementName)
 : base(elementName)
{
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.ckmea target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "ItemId":
							itemIdSerializer = alvodor.eeeik.vkrdm("ItemId" );
							// ItemId has its own children, so it is read through a subtree and
							// vccpr instead of as text.
							target.bdlqs = itemIdSerializer.vccpr(reader.ReadSubtree());
							uugem(reader, "ItemId");
							break;
						case "ErrorCode":
							// For a self-closing ErrorCode element the field keeps its prior
							// value; otherwise Read moves onto the first child and its Value,
							// normally the text, is taken. An element written with separate open
							// and close tags but no content is not empty by this test, so Read
							// lands on the end tag and the value is an empty string.
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string errorCode = reader.Value;
								// The raw code text is converted by ruwis.nmihn, and that result,
								// not the string, is stored in pjblc.
								target.pjblc = alvodor.ruwis.nmihn(errorCode );
							}
							break;
						case "ErrorDescription":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string description = reader.Value;
								target.nggjc = description;
							}
							break;
						case "IsPartiallyIndexed":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string partiallyIndexed = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case,
								// with surrounding spaces; "1", "0" or an empty string throw
								// FormatException, which propagates out of uyzam.
								target.mobym = System.Convert.ToBoolean(partiallyIndexed );
							}
							break;
						case "IsPermanentFailure":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string permanentFailure = reader.Value;
								target.kcmki = System.Convert.ToBoolean(permanentFailure );
							}
							break;
						case "SortValue":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string sortValue = reader.Value;
								target.vbdxs = sortValue;
							}
							break;
						case "AttemptCount":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string attemptCount = reader.Value;
								// Convert.ToInt32 parses with the current culture: "3" gives 3,
								// text beyond Int32's range throws OverflowException, and
								// non-numeric text throws FormatException.
								target.kisoa = System.Convert.ToInt32(attemptCount );
							}
							break;
						case "LastAttemptTime":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string lastAttemptTime = reader.Value;
								// Convert.ToDateTime uses the current culture's rules, so the same
								// text can give different results, or fail, on machines with
								// different settings.
								target.aaybo = System.Convert.ToDateTime(lastAttemptTime );
								// qhxoi is set only in this branch, after ToDateTime has returned,
								// so this method leaves it unset when LastAttemptTime is missing,
								// empty or fails to parse.
								target.qhxoi = true;
							}
							break;
						case "AdditionalInfo":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								string additionalInfo = reader.Value;
								target.dpwpy = additionalInfo;
							}
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// vopys reads one failed-mailbox entry into a vhxal: two strings, an Int32 error code and a
/// boolean archive flag.
/// </summary>
internal class vopys : alvodor.loqhh<alvodor.vhxal> {
public static alvodor.vopys gkrdo( string elementName )
{
alvodor.vopys instance = alvodor.nddso.peips<alvodor.vopys>(elementName );
if ( instance == null )
{
instance = new alvodor.vopys(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
public vopys(string elementName)
 : base(elementName)
{
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.vhxal target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					// These locals are declared on each pass and assigned only inside their own
					// case, so nothing carries over between passes.
					string mailbox;
					string errorCode;
					string errorMessage;
					string isArchive;
					switch ( reader.LocalName )
					{
						case "Mailbox":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								mailbox = reader.Value;
								target.amrxb = mailbox;
							}
							break;
						case "ErrorCode":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								errorCode = reader.Value;
								// Unlike dulut's ErrorCode, this one is parsed as a plain Int32,
								// so "5" becomes 5 and non-numeric text throws FormatException.
								target.nusyn = System.Convert.ToInt32(errorCode );
							}
							break;
						case "ErrorMessage":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								errorMessage = reader.Value;
								target.belxa = errorMessage;
							}
							break;
						case "IsArchive":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								isArchive = reader.Value;
								target.sxbpg = System.Convert.ToBoolean(isArchive );
							}
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// fkpqi reads a dabge: the NonIndexableItemStatistics list is handled here, and every other name
/// goes to the edwcc reader with the same target.
/// </summary>
internal class fkpqi : alvodor.loqhh<alvodor.dabge> {
public static alvodor.fkpqi rglty( string elementName )
{
alvodor.fkpqi instance = alvodor.nddso.peips<alvodor.fkpqi>(elementName );
if ( instance == null )
{
instance = new alvodor.fkpqi(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
/// <summary>
/// Built once in the constructor and reused for every unmatched name; the target is passed to it as
/// is, so dabge is accepted where edwcc's uyzam expects its target.
/// </summary>
private alvodor.edwcc baseSerializer;
private alvodor.iecde statisticSerializer;
public fkpqi(string elementName)
 : base(elementName)
{
// Created before any uyzam call because the default branch uses it with no null check.
this.baseSerializer = alvodor.edwcc.xcolc(null);
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.dabge target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "NonIndexableItemStatistics":
							System.Xml.XmlReader statisticsReader = reader.ReadSubtree();
							System.Collections.Generic.List<alvodor.yhivq> statistics = new System.Collections.Generic.List<alvodor.yhivq>();
							// Same subtree walk as the lists in lbxdl, with iecde reading each
							// NonIndexableItemStatistic child.
							while ( stmtu(statisticsReader) )
							{
								if ( reader.NodeType == System.Xml.XmlNodeType.Element )
                                {
									switch ( statisticsReader.LocalName )
									{
										case "NonIndexableItemStatistic":
											statisticSerializer = alvodor.iecde.vljvm("NonIndexableItemStatistic" );
											statistics.Add(statisticSerializer.vccpr(statisticsReader.ReadSubtree()));
											uugem(reader, "NonIndexableItemStatistic");
											break;
									}
								}
								uzcoh(statisticsReader);
							}
							// wfgyy gets an empty array when no NonIndexableItemStatistic children
							// are found.
							target.wfgyy = statistics.ToArray();
							break;
						// Here unhandled names are passed on to baseSerializer, whereas readers
						// without a default case, such as lbxdl and dulut, skip them.
						default:
							baseSerializer.uyzam( reader, target );
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// iecde reads one statistic entry into a yhivq: mailbox text, an item count and an error message.
/// </summary>
internal class iecde : alvodor.loqhh<alvodor.yhivq> {
public static alvodor.iecde vljvm( string elementName )
{
alvodor.iecde instance = alvodor.nddso.peips<alvodor.iecde>(elementName );
if ( instance == null )
{
instance = new alvodor.iecde(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
public iecde(string elementName)
 : base(elementName)
{
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.yhivq target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					string mailbox;
					string itemCount;
					string errorMessage;
					switch ( reader.LocalName )
					{
						case "Mailbox":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								mailbox = reader.Value;
								target.xolur = mailbox;
							}
							break;
						case "ItemCount":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								itemCount = reader.Value;
								// ItemCount goes through Convert.ToInt64, so counts above
								// Int32.MaxValue, such as 3000000000, fit; AttemptCount in dulut
								// uses ToInt32 and would throw on that value.
								target.reqku = System.Convert.ToInt64(itemCount );
							}
							break;
						case "ErrorMessage":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								errorMessage = reader.Value;
								target.bnmek = errorMessage;
							}
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// xclfm reads an xcyft holding one nested MailboxHoldResult, read by pkfix; all other names go to
/// edwcc.
/// </summary>
internal class xclfm : alvodor.loqhh<alvodor.xcyft> {
public static alvodor.xclfm wtfda( string elementName )
{
alvodor.xclfm instance = alvodor.nddso.peips<alvodor.xclfm>(elementName );
if ( instance == null )
{
instance = new alvodor.xclfm(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
private alvodor.edwcc baseSerializer;
private alvodor.pkfix holdResultSerializer;
public xclfm(string elementName)
 : base(elementName)
{
this.baseSerializer = alvodor.edwcc.xcolc(null);
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.xcyft target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "MailboxHoldResult":
							holdResultSerializer = alvodor.pkfix.ebbhn("MailboxHoldResult" );
							// A single nested object, not a list: vccpr on the subtree returns one
							// ggzws, and a repeated MailboxHoldResult element overwrites rnicg.
							target.rnicg = holdResultSerializer.vccpr(reader.ReadSubtree());
							uugem(reader, "MailboxHoldResult");
							break;
						default:
							baseSerializer.uyzam( reader, target );
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// pkfix reads the hold id and query text plus a list of MailboxHoldStatus entries, each read by
/// gqgpg.
/// </summary>
internal class pkfix : alvodor.loqhh<alvodor.ggzws> {
public static alvodor.pkfix ebbhn( string elementName )
{
alvodor.pkfix instance = alvodor.nddso.peips<alvodor.pkfix>(elementName );
if ( instance == null )
{
instance = new alvodor.pkfix(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
private alvodor.gqgpg holdStatusSerializer;
public pkfix(string elementName)
 : base(elementName)
{
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.ggzws target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					string holdId;
					string query;
					System.Xml.XmlReader statusesReader;
					System.Collections.Generic.List<alvodor.vdsrp> statuses;
					switch ( reader.LocalName )
					{
						case "HoldId":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								holdId = reader.Value;
								target.gnadx = holdId;
							}
							break;
						case "Query":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								query = reader.Value;
								target.ijtpx = query;
							}
							break;
						case "MailboxHoldStatuses":
							statusesReader = reader.ReadSubtree();
							statuses = new System.Collections.Generic.List<alvodor.vdsrp>();
							while ( stmtu(statusesReader) )
							{
								if ( reader.NodeType == System.Xml.XmlNodeType.Element )
                                {
									switch ( statusesReader.LocalName )
									{
										case "MailboxHoldStatus":
											holdStatusSerializer = alvodor.gqgpg.bybqj("MailboxHoldStatus" );
											statuses.Add(holdStatusSerializer.vccpr(statusesReader.ReadSubtree()));
											uugem(reader, "MailboxHoldStatus");
											break;
									}
								}
								uzcoh(statusesReader);
							}
							// hlxmb gets a new array for each MailboxHoldStatuses element; with
							// zero matching children its length is zero.
							target.hlxmb = statuses.ToArray();
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// gqgpg reads one mailbox hold status into a vdsrp: mailbox, converted status and extra text.
/// </summary>
internal class gqgpg : alvodor.loqhh<alvodor.vdsrp> {
public static alvodor.gqgpg bybqj( string elementName )
{
alvodor.gqgpg instance = alvodor.nddso.peips<alvodor.gqgpg>(elementName );
if ( instance == null )
{
instance = new alvodor.gqgpg(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
public gqgpg(string elementName)
 : base(elementName)
{
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.vdsrp target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					string mailbox;
					string status;
					string additionalInfo;
					switch ( reader.LocalName )
					{
						case "Mailbox":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								mailbox = reader.Value;
								target.bgdyu = mailbox;
							}
							break;
						case "Status":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								status = reader.Value;
								// The status text is converted by tadri.tzltb before it is stored
								// in aoewo, so which strings are accepted is decided there.
								target.aoewo = alvodor.tadri.tzltb(status );
							}
							break;
						case "AdditionalInfo":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								additionalInfo = reader.Value;
								target.xfgch = additionalInfo;
							}
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// xwyjl has the same structure as xclfm but stores the MailboxHoldResult in wmehg of a zmitz; both
/// get their nested reader from pkfix's factory.
/// </summary>
internal class xwyjl : alvodor.loqhh<alvodor.zmitz> {
public static alvodor.xwyjl raeqz( string elementName )
{
alvodor.xwyjl instance = alvodor.nddso.peips<alvodor.xwyjl>(elementName );
if ( instance == null )
{
instance = new alvodor.xwyjl(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
private alvodor.edwcc baseSerializer;
private alvodor.pkfix holdResultSerializer;
public xwyjl(string elementName)
 : base(elementName)
{
this.baseSerializer = alvodor.edwcc.xcolc(null);
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.zmitz target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "MailboxHoldResult":
							holdResultSerializer = alvodor.pkfix.ebbhn("MailboxHoldResult" );
							target.wmehg = holdResultSerializer.vccpr(reader.ReadSubtree());
							uugem(reader, "MailboxHoldResult");
							break;
						default:
							baseSerializer.uyzam( reader, target );
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// eiuvu reads a gsvhg with a list of DiscoverySearchConfiguration entries, each read by wayxi, and
/// sends other names to edwcc.
/// </summary>
internal class eiuvu : alvodor.loqhh<alvodor.gsvhg> {
public static alvodor.eiuvu wvous( string elementName )
{
alvodor.eiuvu instance = alvodor.nddso.peips<alvodor.eiuvu>(elementName );
if ( instance == null )
{
instance = new alvodor.eiuvu(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
private alvodor.edwcc baseSerializer;
private alvodor.wayxi configurationSerializer;
public eiuvu(string elementName)
 : base(elementName)
{
this.baseSerializer = alvodor.edwcc.xcolc(null);
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.gsvhg target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "DiscoverySearchConfigurations":
							System.Xml.XmlReader configurationsReader = reader.ReadSubtree();
							System.Collections.Generic.List<alvodor.rdyty> configurations = new System.Collections.Generic.List<alvodor.rdyty>();
							while ( stmtu(configurationsReader) )
							{
								if ( reader.NodeType == System.Xml.XmlNodeType.Element )
                                {
									switch ( configurationsReader.LocalName )
									{
										case "DiscoverySearchConfiguration":
											configurationSerializer = alvodor.wayxi.rimoa("DiscoverySearchConfiguration" );
											configurations.Add(configurationSerializer.vccpr(configurationsReader.ReadSubtree()));
											uugem(reader, "DiscoverySearchConfiguration");
											break;
									}
								}
								uzcoh(configurationsReader);
							}
							target.cgyxm = configurations.ToArray();
							break;
						default:
							baseSerializer.uyzam( reader, target );
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// wayxi reads one configuration into an rdyty: five text fields and a nested SearchableMailboxes
/// list read by vqion.
/// </summary>
internal class wayxi : alvodor.loqhh<alvodor.rdyty> {
public static alvodor.wayxi rimoa( string elementName )
{
alvodor.wayxi instance = alvodor.nddso.peips<alvodor.wayxi>(elementName );
if ( instance == null )
{
instance = new alvodor.wayxi(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
private alvodor.vqion mailboxSerializer;
public wayxi(string elementName)
 : base(elementName)
{
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.rdyty target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					string searchId;
					string searchQuery;
					System.Xml.XmlReader mailboxesReader;
					System.Collections.Generic.List<alvodor.ksvif> mailboxes;
					string holdIdentity;
					string organization;
					string language;
					switch ( reader.LocalName )
					{
						case "SearchId":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								searchId = reader.Value;
								target.wobfm = searchId;
							}
							break;
						case "SearchQuery":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								searchQuery = reader.Value;
								target.uypkx = searchQuery;
							}
							break;
						// Three levels of nesting meet here: eiuvu hands each configuration
						// subtree to wayxi, which hands each mailbox subtree to vqion, so each
						// level sees only its own element's subtree.
						case "SearchableMailboxes":
							mailboxesReader = reader.ReadSubtree();
							mailboxes = new System.Collections.Generic.List<alvodor.ksvif>();
							while ( stmtu(mailboxesReader) )
							{
								if ( reader.NodeType == System.Xml.XmlNodeType.Element )
                                {
									switch ( mailboxesReader.LocalName )
									{
										case "SearchableMailbox":
											mailboxSerializer = alvodor.vqion.hgxtf("SearchableMailbox" );
											mailboxes.Add(mailboxSerializer.vccpr(mailboxesReader.ReadSubtree()));
											uugem(reader, "SearchableMailbox");
											break;
									}
								}
								uzcoh(mailboxesReader);
							}
							target.mwqov = mailboxes.ToArray();
							break;
						case "InPlaceHoldIdentity":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								holdIdentity = reader.Value;
								target.ptlui = holdIdentity;
							}
							break;
						case "ManagedByOrganization":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								organization = reader.Value;
								target.jnutu = organization;
							}
							break;
						case "Language":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								language = reader.Value;
								target.crdje = language;
							}
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// vqion reads one searchable mailbox into a ksvif: five strings and two booleans.
/// </summary>
internal class vqion : alvodor.loqhh<alvodor.ksvif> {
public static alvodor.vqion hgxtf( string elementName )
{
alvodor.vqion instance = alvodor.nddso.peips<alvodor.vqion>(elementName );
if ( instance == null )
{
instance = new alvodor.vqion(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
public vqion(string elementName)
 : base(elementName)
{
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.ksvif target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					string guid;
					string primaryAddress;
					string isExternal;
					string externalAddress;
					string displayName;
					string isGroup;
					string referenceId;
					switch ( reader.LocalName )
					{
						case "Guid":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								guid = reader.Value;
								// Guid text is stored as a string with no parsing, so whatever
								// text the element holds is kept as is.
								target.afxjg = guid;
							}
							break;
						case "PrimarySmtpAddress":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								primaryAddress = reader.Value;
								target.rjtqb = primaryAddress;
							}
							break;
						case "IsExternalMailbox":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								isExternal = reader.Value;
								// The same boolean rules apply as elsewhere: "True" and "false"
								// parse, while "1" throws FormatException.
								target.jomyo = System.Convert.ToBoolean(isExternal );
							}
							break;
						case "ExternalEmailAddress":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								externalAddress = reader.Value;
								target.toxyk = externalAddress;
							}
							break;
						case "DisplayName":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								displayName = reader.Value;
								target.declw = displayName;
							}
							break;
						case "IsMembershipGroup":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								isGroup = reader.Value;
								target.ghvte = System.Convert.ToBoolean(isGroup );
							}
							break;
						case "ReferenceId":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read( );
								referenceId = reader.Value;
								target.aojjj = referenceId;
							}
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
/// <summary>
/// weulu reads a girhk holding one SearchMailboxesResult, read by phmjs; unmatched names go to
/// edwcc.
/// </summary>
internal class weulu : alvodor.loqhh<alvodor.girhk> {
public static alvodor.weulu hdnkw( string elementName )
{
alvodor.weulu instance = alvodor.nddso.peips<alvodor.weulu>(elementName );
if ( instance == null )
{
instance = new alvodor.weulu(elementName );
alvodor.nddso.qovip(instance );
};
return instance;
}
private alvodor.edwcc baseSerializer;
private alvodor.phmjs searchResultSerializer;
public weulu(string elementName)
 : base(elementName)
{
this.baseSerializer = alvodor.edwcc.xcolc(null);
}
public override void uyzam( System.Xml.XmlReader reader, alvodor.girhk target )
        {
            if (qqgqu(reader))
                uzcoh(reader);
            do
            {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "SearchMailboxesResult":
							searchResultSerializer = alvodor.phmjs.yusab("SearchMailboxesResult" );
							// phmjs's factory is called on each matching element, and its vccpr
							// result replaces any earlier value in dcsiv.
							target.dcsiv = searchResultSerializer.vccpr(reader.ReadSubtree());
							uugem(reader, "SearchMailboxesResult");
							break;
						default:
							baseSerializer.uyzam( reader, target );
							break;
					}
				}
				if (ibdvv)
                    uzcoh(reader);
            } 
            while (ovvrv(reader));        }
}
}

/*
 * Reads Exchange conversation data and conversation-action data from XML into target objects.
 * rxqsx goes through the element's nodes in a do/while loop, matches each local name, and writes
 * the parsed value into one property of the target. Most scalar values also set a companion
 * boolean once a value has been read. String lists and item-id lists are collected from child
 * subtrees by two helpers. zebcd reads RootItemId itself and passes every other element to an item
 * converter that it holds. Both classes are obtained through static factories that reuse a
 * converter already registered under the element name.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace kdbmv {
/// <summary>Reads a Microsoft Exchange conversation from XML.</summary>
internal class rxqsx:wmkpm<lvfir> {
	/// <summary>
	/// Reassigned whenever a ConversationId or ItemId element is met, so it holds whichever
	/// converter was used last.
	/// </summary>
	private czfdu itemIdConverter;
	private fjmyu recurringMasterItemIdConverter;
	private ernye recurringMasterItemIdRangesConverter;
	private ixxjp occurrenceItemIdConverter;
	/// <summary>Returns the registered converter for the element, creating and registering (<see cref="kyvmi.dzxae"/>) it when missing.</summary>
	public static rxqsx ocpgw(string elementName) {
		// The registry lookup comes first, so repeated calls with the same element name share one
		// instance.
		rxqsx ret=kyvmi.pzgoh<rxqsx>(elementName);
		if(ret==null) {
			ret=new rxqsx(elementName);
			// Registering the new instance lets the next call with this name return it from the
			// lookup above.
			kyvmi.dzxae(ret);
		}
		return ret;
	}

	public rxqsx(string elementName):base(elementName) {}

	/// <summary>Fills <paramref name="target"/> with data read from <paramref name="reader"/>.</summary>
	public override void acrsd(System.Xml.XmlReader reader, lvfir target) {
		if(jxunj(reader))
			yvdwq(reader);
		do {
			// Attribute nodes go through the same name switch as elements, so an attribute named
			// like a handled element fills the same property.
			if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute) {
				string value;
				switch(reader.LocalName) {
					case "ConversationId":
						itemIdConverter=czfdu.aflis("ConversationId");
						// The id converter reads only this element's subtree, and fwmup is then
						// called with the same element name.
						target.pupnl=itemIdConverter.weocm(reader.ReadSubtree());
						fwmup(reader,"ConversationId");
						break;
					case "ConversationTopic":
						// A self-closing element makes TryReadValue return false, so the property
						// keeps its previous value.
						if(TryReadValue(reader,out value))
							target.bgbuk=value;
						break;
					case "UniqueRecipients":
						target.waeim=ReadStrings(reader,"String");
						break;
					case "GlobalUniqueRecipients":
						target.jjfpf=ReadStrings(reader,"String");
						break;
					case "UniqueUnreadSenders":
						target.eeadn=ReadStrings(reader,"String");
						break;
					case "GlobalUniqueUnreadSenders":
						target.xceok=ReadStrings(reader,"String");
						break;
					case "UniqueSenders":
						target.ixlnd=ReadStrings(reader,"String");
						break;
					case "GlobalUniqueSenders":
						target.hmehy=ReadStrings(reader,"String");
						break;
					case "LastDeliveryTime":
						if(TryReadValue(reader,out value)) {
							// Convert.ToDateTime throws FormatException on text it cannot parse,
							// and the companion flag is set only after parsing succeeds.
							target.qcvzm=Convert.ToDateTime(value);
							target.rfaif=true;
						}
						break;
					case "GlobalLastDeliveryTime":
						if(TryReadValue(reader,out value)) {
							target.zncov=Convert.ToDateTime(value);
							target.zxdsm=true;
						}
						break;
					case "Categories":
						target.hdohn=ReadStrings(reader,"String");
						break;
					case "GlobalCategories":
						target.iogyi=ReadStrings(reader,"String");
						break;
					case "FlagStatus":
						if(TryReadValue(reader,out value)) {
							target.owbsr=nczcc.thcvs(value);
							target.ppmxq=true;
						}
						break;
					case "GlobalFlagStatus":
						if(TryReadValue(reader,out value)) {
							target.rcpme=nczcc.thcvs(value);
							target.gxspi=true;
						}
						break;
					case "HasAttachments":
						if(TryReadValue(reader,out value)) {
							target.xynzy=Convert.ToBoolean(value);
							target.fvzzt=true;
						}
						break;
					case "GlobalHasAttachments":
						if(TryReadValue(reader,out value)) {
							target.mfbff=Convert.ToBoolean(value);
							target.pmizy=true;
						}
						break;
					case "MessageCount":
						if(TryReadValue(reader,out value)) {
							// Convert.ToInt32 throws FormatException for non-numeric text and
							// OverflowException for values outside the Int32 range, such as
							// "3000000000"; the flag is then left unset.
							target.iztfa=Convert.ToInt32(value);
							target.hrkqx=true;
						}
						break;
					case "GlobalMessageCount":
						if(TryReadValue(reader,out value)) {
							target.upnxw=Convert.ToInt32(value);
							target.wtgme=true;
						}
						break;
					case "UnreadCount":
						if(TryReadValue(reader,out value)) {
							target.uypsy=Convert.ToInt32(value);
							target.zvqth=true;
						}
						break;
					case "GlobalUnreadCount":
						if(TryReadValue(reader,out value)) {
							target.tdvpo=Convert.ToInt32(value);
							target.sofod=true;
						}
						break;
					case "Size":
						if(TryReadValue(reader,out value)) {
							target.gjvij=Convert.ToInt32(value);
							target.wkknz=true;
						}
						break;
					case "GlobalSize":
						if(TryReadValue(reader,out value)) {
							target.rvosk=Convert.ToInt32(value);
							target.rjuod=true;
						}
						break;
					case "ItemClasses":
						// Item classes use ItemClass child elements instead of String.
						target.gcgva=ReadStrings(reader,"ItemClass");
						break;
					case "GlobalItemClasses":
						target.zydfy=ReadStrings(reader,"ItemClass");
						break;
					case "Importance":
						if(TryReadValue(reader,out value)) {
							target.kpfsu=asvli.dvjbd(value);
							target.eskrv=true;
						}
						break;
					case "GlobalImportance":
						if(TryReadValue(reader,out value)) {
							target.ldphw=asvli.dvjbd(value);
							target.zdlxt=true;
						}
						break;
					case "ItemIds":
						target.lrqpl=ReadItemIds(reader);
						break;
					case "GlobalItemIds":
						target.kdlys=ReadItemIds(reader);
						break;
					case "DraftItemIds":
						target.umlzo=ReadItemIds(reader);
						break;
					case "LastModifiedTime":
						if(TryReadValue(reader,out value)) {
							target.wkkmp=Convert.ToDateTime(value);
							target.xykvn=true;
						}
						break;
					case "InstanceKey":
						if(TryReadValue(reader,out value))
							target.fbzul=Convert.FromBase64String(value);
						break;
					case "Preview":
						if(TryReadValue(reader,out value))
							target.ahksh=value;
						break;
					case "NextPredictedAction":
						if(TryReadValue(reader,out value)) {
							target.brpzm=xecpu.qorad(value);
							target.qzcwt=true;
						}
						break;
					case "GroupingAction":
						if(TryReadValue(reader,out value)) {
							target.exgxf=xecpu.qorad(value);
							target.serik=true;
						}
						break;
					case "MailboxScope":
						if(TryReadValue(reader,out value)) {
							target.rfokk=iezdy.jczss(value);
							target.vjont=true;
						}
						break;
					case "IconIndex":
						if(TryReadValue(reader,out value)) {
							target.pnish=onfhh.zksuf(value);
							target.dcyvt=true;
						}
						break;
					case "GlobalIconIndex":
						if(TryReadValue(reader,out value)) {
							target.gpijk=onfhh.zksuf(value);
							target.foaom=true;
						}
						break;
					case "HasIrm":
						if(TryReadValue(reader,out value)) {
							target.eprri=Convert.ToBoolean(value);
							target.siivq=true;
						}
						break;
					case "GlobalHasIrm":
						if(TryReadValue(reader,out value)) {
							target.kuhxu=Convert.ToBoolean(value);
							target.kpswo=true;
						}
						break;
				}
			}
			if(yqwke)
				yvdwq(reader);
		} while(mnarx(reader));
	}

	/// <summary>
	/// For a self-closing element such as &lt;Size/&gt;, returns false and leaves value null.
	/// Otherwise it reads one node forward and returns that node's Value.
	/// </summary>
	private static bool TryReadValue(XmlReader reader, out string value) {
		value=null;
		if(reader.IsEmptyElement)
			return false;
		// For <Size></Size> this Read lands on the end tag, whose Value is an empty string, and
		// the caller then parses that empty string.
		reader.Read();
		value=reader.Value;
		return true;
	}

	/// <summary>
	/// Collects the text of each child named itemName and skips children with other names. For
	/// example,
	/// &lt;Categories&gt;&lt;String&gt;a&lt;/String&gt;&lt;String&gt;b&lt;/String&gt;&lt;/Categories&gt;
	/// with "String" gives ["a","b"], and a list with no matching children gives an empty array.
	/// </summary>
	private string[] ReadStrings(XmlReader reader, string itemName) {
		XmlReader subtree=reader.ReadSubtree();
		List<string> items=new List<string>();
		while(biwiw(subtree)) {
			if(reader.NodeType==XmlNodeType.Element) {
				if(subtree.LocalName==itemName) {
					// This moves from the item's start tag to its text node, so Value holds the
					// item text and not the tag.
					subtree.Read();
					items.Add(subtree.Value);
				}
			}
			yvdwq(subtree);
		}
		return items.ToArray();
	}

	/// <summary>
	/// Each child is dispatched by name to its own id converter, and the results are appended in
	/// document order. Children with other names are ignored.
	/// </summary>
	private zfaav[] ReadItemIds(XmlReader reader) {
		XmlReader subtree=reader.ReadSubtree();
		List<zfaav> itemIds=new List<zfaav>();
		while(biwiw(subtree)) {
			if(reader.NodeType==XmlNodeType.Element) {
				switch(subtree.LocalName) {
					case "RecurringMasterItemId":
						recurringMasterItemIdConverter=fjmyu.hxmjk("RecurringMasterItemId");
						// The explicit cast throws InvalidCastException if the converter returns
						// an object that is not a zfaav.
						itemIds.Add((zfaav)recurringMasterItemIdConverter.weocm(subtree.ReadSubtree()));
						fwmup(reader,"RecurringMasterItemId");
						break;
					case "RecurringMasterItemIdRanges":
						recurringMasterItemIdRangesConverter=ernye.cakwl("RecurringMasterItemIdRanges");
						itemIds.Add((zfaav)recurringMasterItemIdRangesConverter.weocm(subtree.ReadSubtree()));
						fwmup(reader,"RecurringMasterItemIdRanges");
						break;
					case "ItemId":
						itemIdConverter=czfdu.aflis("ItemId");
						itemIds.Add((zfaav)itemIdConverter.weocm(subtree.ReadSubtree()));
						fwmup(reader,"ItemId");
						break;
					case "OccurrenceItemId":
						occurrenceItemIdConverter=ixxjp.slzbf("OccurrenceItemId");
						itemIds.Add((zfaav)occurrenceItemIdConverter.weocm(subtree.ReadSubtree()));
						fwmup(reader,"OccurrenceItemId");
						break;
				}
			}
			yvdwq(subtree);
		}
		return itemIds.ToArray();
	}
}
/// <summary>Reads a Microsoft Exchange conversation action from XML.</summary>
internal class zebcd:wmkpm<dxbtn> {
	/// <summary>
	/// rootItemIdConverter is replaced each time a RootItemId is read, while itemConverter is fixed
	/// for the instance's lifetime.
	/// </summary>
	private zhxsz itemConverter;private nrrgr rootItemIdConverter;
	public static zebcd jsqwg(string elementName) {
		zebcd ret=kyvmi.pzgoh<zebcd>(elementName);
		if(ret==null) {
			ret=new zebcd(elementName);
			kyvmi.dzxae(ret);
		}
		return ret;
	}
	public zebcd(string elementName):base(elementName) {
		// The item converter is created once in the constructor so acrsd can delegate to it
		// without a lookup on each element.
		itemConverter=zhxsz.jhuyf(null);
	}

	/// <summary>Fills <paramref name="target"/> with data read from <paramref name="reader"/>.</summary>
	public override void acrsd(System.Xml.XmlReader reader, dxbtn target) {
		if(jxunj(reader))
			yvdwq(reader);
		do {
			if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute) {
				// Only RootItemId is handled here, and every other element or attribute goes to
				// the item converter with the same target.
				if(reader.LocalName=="RootItemId") {
					rootItemIdConverter=nrrgr.fhvrl("RootItemId");
					target.iedrx=rootItemIdConverter.weocm(reader.ReadSubtree());
					fwmup(reader,"RootItemId");
				}
				else {
					// This call compiles only because a dxbtn is accepted as that converter's
					// target type, so fields shared with items are filled by its logic.
					itemConverter.acrsd(reader,target);
				}
			}
			if(yqwke)
				yvdwq(reader);
		} while(mnarx(reader));
	}
}
}

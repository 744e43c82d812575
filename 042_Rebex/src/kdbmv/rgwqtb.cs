/*
 * Eleven XML readers, each a subclass of wmkpm<T>, fill an object that already exists from an
 * XmlReader by matching the local names of elements and attributes. Each class gets its instances
 * through a static method. That method asks kyvmi.pzgoh for one by element name and, if it gets
 * null, builds one and passes it to kyvmi.dzxae. Each acrsd method walks nodes in a do/while loop.
 * It writes plain text straight into the target's fields, hands nested objects to other readers
 * over ReadSubtree, and collects repeated children into arrays. Any name that no case matches goes
 * to an rppgk helper, which each constructor creates with gsdkd(null).
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
	#pragma warning disable 0436 // Method 'Unknown' is defined multiple times.
	#pragma warning disable 1591 // Missing XML comment for publicly visible type or member 'Unknown'.

	/// <summary>
	/// Reads a request that resolves ambiguous names.
	/// </summary>
	internal class uktzv : wmkpm<hclbz>
	{
		/// <summary>
		/// Returns the instance from kyvmi.pzgoh for this element name. If that lookup gives null,
		/// it builds a new instance and passes it to kyvmi.dzxae before returning it. Callers
		/// should use this method rather than the constructor so that the lookup is always
		/// consulted.
		/// </summary>
		static public uktzv lrlcn(string elementName)
		{
			uktzv serializer = kyvmi.pzgoh<uktzv>(elementName);
			if (serializer == null)
			{
				serializer = new uktzv(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		/// <summary>
		/// Receives each element or attribute whose local name none of the switch cases below
		/// handles.
		/// </summary>
		private rppgk standardData;
		/// <summary>
		/// Child readers are fetched again for each child element and stored here. Each child
		/// overwrites the previous one, so after a call these fields hold only the last reader
		/// used.
		/// </summary>
		private eqaob _DistinguishedFolderId;
		private tnusa _FolderId;
		
		public uktzv(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Fills value in place and returns nothing. A field whose element is absent keeps whatever
		/// it held before the call. The result of jxunj decides whether yvdwq runs once before the
		/// first node is examined.
		/// </summary>
		public override void acrsd(XmlReader xmlReader, hclbz value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				// Only element and attribute nodes are dispatched. Text, whitespace and end tags
				// fall through to the advance at the bottom of the loop.
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					string localName = xmlReader.LocalName;
					
					switch (localName)
					{
					// Both kinds of child go into one list in the order they appear. For example,
					// a DistinguishedFolderId followed by two FolderId elements gives a
					// three-entry array in that same order.
					case "ParentFolderIds":
						
						// ReadSubtree limits the inner loop to this element's descendants, so
						// biwiw works only within ParentFolderIds and does not run on into the
						// siblings that follow.
						XmlReader reader = xmlReader.ReadSubtree();
						List<awrnc> listItems = new List<awrnc>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								case "DistinguishedFolderId":
									// The weocm result is cast to awrnc so that both kinds of
									// folder identifier can share one list. Child names other than
									// these two cases are passed over without error.
									this._DistinguishedFolderId = eqaob.gxvfu("DistinguishedFolderId");
									listItems.Add((awrnc)this._DistinguishedFolderId.weocm(reader.ReadSubtree()));
									// fwmup receives the element name right after the child
									// subtree has been consumed, before the inner loop's yvdwq
									// advances the reader.
									fwmup(xmlReader, "DistinguishedFolderId");
									break;
								case "FolderId":
									this._FolderId = tnusa.tnqhv("FolderId");
									listItems.Add((awrnc)this._FolderId.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "FolderId");
									break;
								}
							}
							yvdwq(reader);
						}
						// ToArray runs even when no child matched, so an empty ParentFolderIds
						// gives pjfhq a zero-length array rather than leaving the field untouched.
						value.pjfhq = listItems.ToArray();
						break;
					case "UnresolvedEntry":
						
						// For an empty element such as <UnresolvedEntry/>, the field keeps its
						// previous value. Otherwise Read steps onto the first child node and takes
						// its Value, so <UnresolvedEntry>smith</UnresolvedEntry> stores "smith".
						if (!xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							var text0 = xmlReader.Value;
							value.wfksr = text0;
						}
						break;
					case "ReturnFullContactData":
						
						// ReadContentAsBoolean parses by xsd:boolean rules, so "true" and "1" give
						// true and "false" and "0" give false. Any other text is rejected by the
						// reader instead of becoming false.
						var bool0 = xmlReader.ReadContentAsBoolean();
						value.qdskm = bool0;
						break;
					case "SearchScope":
						
						// The raw string is converted by pnmzi.wlgod. Unlike ContactDataShape
						// below, SearchScope sets no companion flag.
						var text1 = xmlReader.ReadContentAsString();
						value.idytx = pnmzi.wlgod(text1);
						break;
					case "ContactDataShape":
						
						var text2 = xmlReader.ReadContentAsString();
						value.vfzpg = zwmow.afigs(text2);
						// vtgcd becomes true whenever a ContactDataShape node is read, whatever
						// value it converts to. Nothing in this method sets it back to false.
						value.vtgcd = true;
						break;
					default:
						// The whole value object goes to the helper, so the helper can set fields
						// that this switch does not name.
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				// yqwke is not declared in this class and is checked on every pass. When it is
				// true, yvdwq runs once more before mnarx decides whether the loop continues.
				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads an array of security token requests.
	/// </summary>
	internal class gupcx : wmkpm<hyujz>
	{
		/// <summary>
		/// Does the same lookup-or-create as the other factories here, keyed by the element name
		/// passed in.
		/// </summary>
		static public gupcx vjfta(string elementName)
		{
			gupcx serializer = kyvmi.pzgoh<gupcx>(elementName);
			if (serializer == null)
			{
				serializer = new gupcx(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		private qmnca _TokenRequest;
		
		public gupcx(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Handles only TokenRequests directly. The do/while form examines the node the reader is
		/// already on before mnarx is first called, so a matching first element is not skipped.
		/// </summary>
		public override void acrsd(XmlReader xmlReader, hyujz value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					switch (xmlReader.LocalName)
					{
					// Each TokenRequest child is read by its own reader and added in document
					// order. Its weocm result goes into the list without a cast, unlike the mixed
					// folder-identifier list above.
					case "TokenRequests":
						
						XmlReader reader = xmlReader.ReadSubtree();
						List<exwlj> listItems = new List<exwlj>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								case "TokenRequest":
									this._TokenRequest = qmnca.gqvpw("TokenRequest");
									listItems.Add(this._TokenRequest.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "TokenRequest");
									break;
								}
							}
							yvdwq(reader);
						}
						// Two TokenRequest children give vhzdg a two-element array. A
						// TokenRequests element with no matching children gives an empty array.
						value.vhzdg = listItems.ToArray();
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads a request that retrieves attachments by their IDs.
	/// </summary>
	internal class lgawz : wmkpm<msoxj>
	{
		static public lgawz rggsv(string elementName)
		{
			lgawz serializer = kyvmi.pzgoh<lgawz>(elementName);
			if (serializer == null)
			{
				serializer = new lgawz(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		/// <summary>
		/// Like the other reader fields, these two are reassigned each time their element is met
		/// and are not reset between calls.
		/// </summary>
		private couiw _AttachmentShape;
		private dtaou _AttachmentId;
		
		public lgawz(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader xmlReader, msoxj value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					string localName = xmlReader.LocalName;
					
					switch (localName)
					{
					// weocm consumes the AttachmentShape subtree and its result replaces embtj. If
					// a second AttachmentShape element appears, it overwrites the first.
					case "AttachmentShape":
						
						this._AttachmentShape = couiw.gqnsb("AttachmentShape");
						value.embtj = this._AttachmentShape.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "AttachmentShape");
						break;
					// Repeated AttachmentId children are gathered into gstcr in document order.
					// Other child names inside AttachmentIds are ignored.
					case "AttachmentIds":
						
						XmlReader reader = xmlReader.ReadSubtree();
						List<mwvda> listItems = new List<mwvda>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								case "AttachmentId":
									this._AttachmentId = dtaou.hewqm("AttachmentId");
									listItems.Add(this._AttachmentId.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "AttachmentId");
									break;
								}
							}
							yvdwq(reader);
						}
						// gstcr is replaced by a new array on every AttachmentIds element, so if
						// the element is repeated only the last one's items remain.
						value.gstcr = listItems.ToArray();
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads a request that deletes attachments from an item.
	/// </summary>
	internal class zwmzz : wmkpm<mrzaa>
	{
		static public zwmzz csbln(string elementName)
		{
			zwmzz serializer = kyvmi.pzgoh<zwmzz>(elementName);
			if (serializer == null)
			{
				serializer = new zwmzz(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		private dtaou _AttachmentId;
		
		public zwmzz(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Follows the same loop as the attachment-retrieval reader above but has no shape element.
		/// cmjgz is therefore the only field this method sets directly.
		/// </summary>
		public override void acrsd(XmlReader xmlReader, mrzaa value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					switch (xmlReader.LocalName)
					{
					case "AttachmentIds":
						
						XmlReader reader = xmlReader.ReadSubtree();
						List<mwvda> listItems = new List<mwvda>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								case "AttachmentId":
									// The same dtaou reader type and element name are used here as
									// in lgawz, so AttachmentId parses identically in both
									// requests.
									this._AttachmentId = dtaou.hewqm("AttachmentId");
									listItems.Add(this._AttachmentId.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "AttachmentId");
									break;
								}
							}
							yvdwq(reader);
						}
						// Zero matching children still produce a zero-length array in cmjgz.
						value.cmjgz = listItems.ToArray();
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads a request that creates attachments on an existing item.
	/// </summary>
	internal class vfbqj : wmkpm<ujtuc>
	{
		static public vfbqj jyshb(string elementName)
		{
			vfbqj serializer = kyvmi.pzgoh<vfbqj>(elementName);
			if (serializer == null)
			{
				serializer = new vfbqj(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		private czfdu _ParentItemId;
		/// <summary>
		/// These two fields hold the readers for the two attachment kinds that can be mixed inside
		/// Attachments.
		/// </summary>
		private knnkn _FileAttachment;
		private ownzf _ItemAttachment;
		
		public vfbqj(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader xmlReader, ujtuc value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					string localName = xmlReader.LocalName;
					
					switch (localName)
					{
					case "ParentItemId":
						
						// ParentItemId is read by czfdu, the same reader type that lrgtt uses for
						// PersonaId, under a different element name.
						this._ParentItemId = czfdu.aflis("ParentItemId");
						value.hfssl = this._ParentItemId.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "ParentItemId");
						break;
					// FileAttachment and ItemAttachment children are interleaved in one list in
					// document order, each cast to qliko. For example, File, Item, File gives a
					// three-entry array in exactly that order.
					case "Attachments":
						
						XmlReader reader = xmlReader.ReadSubtree();
						List<qliko> listItems = new List<qliko>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								case "FileAttachment":
									this._FileAttachment = knnkn.rgnmf("FileAttachment");
									listItems.Add((qliko)this._FileAttachment.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "FileAttachment");
									break;
								case "ItemAttachment":
									this._ItemAttachment = ownzf.vrqto("ItemAttachment");
									listItems.Add((qliko)this._ItemAttachment.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "ItemAttachment");
									break;
								}
							}
							yvdwq(reader);
						}
						// xszan always receives a new array, replacing anything it held before,
						// even when Attachments has no recognised children.
						value.xszan = listItems.ToArray();
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads an identity together with a list of property names.
	/// </summary>
	internal class pximy : wmkpm<oakox>
	{
		static public pximy uovzg(string elementName)
		{
			pximy serializer = kyvmi.pzgoh<pximy>(elementName);
			if (serializer == null)
			{
				serializer = new pximy(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		
		public pximy(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads an identity string and a string array. Every other name is handed to standardData.
		/// </summary>
		public override void acrsd(XmlReader xmlReader, oakox value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					string localName = xmlReader.LocalName;
					
					switch (localName)
					{
					// Each String child contributes the Value of its first child node, so
					// <String>a</String><String>b</String> gives tdsyy the array {"a", "b"}.
					case "Properties":
						
						XmlReader reader = xmlReader.ReadSubtree();
						List<string> listItems = new List<string>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								case "String":
									reader.Read();
									var text1 = reader.Value;
									listItems.Add(text1);
									break;
								}
							}
							yvdwq(reader);
						}
						value.tdsyy = listItems.ToArray();
						break;
					case "Identity":
						
						// Uses the same empty-element guard as the other text fields. <Identity/>
						// leaves odhab unchanged instead of setting it to an empty string.
						if (!xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							var text0 = xmlReader.Value;
							value.odhab = text0;
						}
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads an external directory object identifier.
	/// </summary>
	internal class lfclj : wmkpm<dvuzl>
	{
		static public lfclj dqwyw(string elementName)
		{
			lfclj serializer = kyvmi.pzgoh<lfclj>(elementName);
			if (serializer == null)
			{
				serializer = new lfclj(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		
		public lfclj(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Only one field is read directly here. Every other element or attribute goes to
		/// standardData.
		/// </summary>
		public override void acrsd(XmlReader xmlReader, dvuzl value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					switch (xmlReader.LocalName)
					{
					case "ExternalDirectoryObjectId":
						
						// An empty ExternalDirectoryObjectId element leaves whswu as it was before
						// the call.
						if (!xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							var text0 = xmlReader.Value;
							value.whswu = text0;
						}
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads an association and its master record.
	/// </summary>
	internal class tqlqv : wmkpm<hostm>
	{
		static public tqlqv tbuzh(string elementName)
		{
			tqlqv serializer = kyvmi.pzgoh<tqlqv>(elementName);
			if (serializer == null)
			{
				serializer = new tqlqv(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		private lvsej _Association;
		private odmqp _Master;
		
		public tqlqv(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader xmlReader, hostm value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					string localName = xmlReader.LocalName;
					
					switch (localName)
					{
					// Association and Master each go to their own reader over a subtree. They
					// write separate fields, so the order in which they appear does not matter.
					case "Association":
						
						this._Association = lvsej.cielz("Association");
						value.mjgxc = this._Association.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "Association");
						break;
					case "Master":
						
						this._Master = odmqp.sjrdw("Master");
						// cdadg receives whatever the odmqp reader builds from the Master subtree,
						// and fwmup then receives the same element name.
						value.cdadg = this._Master.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "Master");
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads a request that identifies a persona by its ID or email address.
	/// </summary>
	internal class lrgtt : wmkpm<bfdbf>
	{
		static public lrgtt bouhf(string elementName)
		{
			lrgtt serializer = kyvmi.pzgoh<lrgtt>(elementName);
			if (serializer == null)
			{
				serializer = new lrgtt(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		private czfdu _PersonaId;
		private lpvij _EmailAddress;
		
		public lrgtt(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader xmlReader, bfdbf value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					string localName = xmlReader.LocalName;
					
					switch (localName)
					{
					// PersonaId and EmailAddress fill separate fields. If both are present, both
					// are set, because nothing in the switch makes them mutually exclusive.
					case "PersonaId":
						
						this._PersonaId = czfdu.aflis("PersonaId");
						value.gkfxi = this._PersonaId.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "PersonaId");
						break;
					case "EmailAddress":
						
						this._EmailAddress = lpvij.wavix("EmailAddress");
						value.bknlj = this._EmailAddress.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "EmailAddress");
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads a request that searches for people, sorted and paged.
	/// </summary>
	internal class riuqm : wmkpm<qhenn>
	{
		static public riuqm alyku(string elementName)
		{
			riuqm serializer = kyvmi.pzgoh<riuqm>(elementName);
			if (serializer == null)
			{
				serializer = new riuqm(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		/// <summary>
		/// _Restriction serves both Restriction and AggregationRestriction, so it always holds
		/// whichever of the two was read last.
		/// </summary>
		private xfujj _PersonaShape;
		private bvfou _IndexedPageItemView;
		private pvrrj _Restriction;
		private oxvvz _FieldOrder;
		private ewrvk _ParentFolderId;
		
		public riuqm(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader xmlReader, qhenn value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					string localName = xmlReader.LocalName;
					
					switch (localName)
					{
					case "PersonaShape":
						
						this._PersonaShape = xfujj.brvve("PersonaShape");
						value.ypzmx = this._PersonaShape.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "PersonaShape");
						break;
					case "IndexedPageItemView":
						
						this._IndexedPageItemView = bvfou.tzfyh("IndexedPageItemView");
						value.mklay = this._IndexedPageItemView.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "IndexedPageItemView");
						break;
					// Restriction and AggregationRestriction use the same reader type but store
					// their results in different properties, qhhsn and pkzvm.
					case "Restriction":
						
						this._Restriction = pvrrj.jhetg("Restriction");
						value.qhhsn = this._Restriction.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "Restriction");
						break;
					case "AggregationRestriction":
						
						this._Restriction = pvrrj.jhetg("AggregationRestriction");
						value.pkzvm = this._Restriction.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "AggregationRestriction");
						break;
					// FieldOrder children keep their document order in ghchk, so the first
					// FieldOrder in the XML stays first in the array.
					case "SortOrder":
						
						XmlReader reader = xmlReader.ReadSubtree();
						List<buzdc> listItems = new List<buzdc>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								case "FieldOrder":
									this._FieldOrder = oxvvz.jvqsm("FieldOrder");
									listItems.Add(this._FieldOrder.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "FieldOrder");
									break;
								}
							}
							yvdwq(reader);
						}
						value.ghchk = listItems.ToArray();
						break;
					case "ParentFolderId":
						
						// The ewrvk reader consumes the ParentFolderId subtree, and its result
						// replaces hzhbo.
						this._ParentFolderId = ewrvk.sdsro("ParentFolderId");
						value.hzhbo = this._ParentFolderId.weocm(xmlReader.ReadSubtree());
						fwmup(xmlReader, "ParentFolderId");
						break;
					case "QueryString":
						
						// An empty QueryString element leaves zgofx unchanged. Otherwise the first
						// child node's Value is stored as it stands.
						if (!xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							var text0 = xmlReader.Value;
							value.zgofx = text0;
						}
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	/// <summary>
	/// Reads a list of conversation actions.
	/// </summary>
	internal class xplje : wmkpm<vlgam>
	{
		static public xplje ntxvn(string elementName)
		{
			xplje serializer = kyvmi.pzgoh<xplje>(elementName);
			if (serializer == null)
			{
				serializer = new xplje(elementName);
				kyvmi.dzxae(serializer);
			}
		
			return serializer;
		}
		
		private rppgk standardData;
		private ofrmk _ConversationAction;
		
		public xplje(string elementName) : base(elementName)
		{
			// Fields initialization.
			standardData = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Collects ConversationAction children into one array. All other names go to standardData.
		/// </summary>
		public override void acrsd(XmlReader xmlReader, vlgam value)
		{
			bool skipFirst = jxunj(xmlReader);
			if (skipFirst)
			{
				yvdwq(xmlReader);
			}

			do
			{
				if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					switch (xmlReader.LocalName)
					{
					case "ConversationActions":
						
						XmlReader reader = xmlReader.ReadSubtree();
						List<yxhpv> listItems = new List<yxhpv>();
						while (biwiw(reader))
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								switch (reader.LocalName)
								{
								// Each ConversationAction gets a freshly fetched ofrmk reader, and
								// its result is appended in document order.
								case "ConversationAction":
									this._ConversationAction = ofrmk.gdobe("ConversationAction");
									listItems.Add(this._ConversationAction.weocm(reader.ReadSubtree()));
									fwmup(xmlReader, "ConversationAction");
									break;
								}
							}
							yvdwq(reader);
						}
						// Three ConversationAction children give ggvnz a three-entry array. None
						// gives an empty array.
						value.ggvnz = listItems.ToArray();
						break;
					default:
						standardData.wxkqc(xmlReader, value);
						break;
					}
				}

				if (yqwke)
				{
					yvdwq(xmlReader);
				}
			}
			while (mnarx(xmlReader));
		}
	}

	#pragma warning restore 0436
	#pragma warning restore 1591
}

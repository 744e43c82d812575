/*
 * Turns response XML into target objects. Each class reads one kind of element with an XmlReader,
 * handles a few child element names itself, and passes every other element to a base deserializer:
 * zhxsz, or drnap, which itself falls back to zhxsz. Nested elements such as attachments, folders,
 * item ids and conflict results go to their own deserializers through weocm on a ReadSubtree
 * reader. Repeated children are collected into lists and stored on the target as arrays. Each
 * class gets its instances from a static factory that asks kyvmi.pzgoh for one under the element
 * name and registers a new one with kyvmi.dzxae when none is returned.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
	/// <summary>
	/// Reads a kimar target, collecting its Attachments children and sending every other element to
	/// zhxsz.
	/// </summary>
	internal class szhen : wmkpm<kimar>
	{
		/// <summary>
		/// Returns the instance kyvmi.pzgoh gives for this element name; when that is null, builds
		/// a new one, passes it to kyvmi.dzxae and returns it.
		/// </summary>
		public static szhen appgm(string elementName)
		{
			szhen a;
			if ((a = kyvmi.pzgoh<szhen>(elementName)) == null)
				kyvmi.dzxae(a = new szhen(elementName));
			return a;
		}

		/// <summary>
		/// Handles every element other than Attachments. It is fetched with a null element name, so
		/// it works on elements it is given rather than one fixed tag.
		/// </summary>
		private zhxsz baseDeserializer;
		private knnkn fileAttachmentDeserializer;
		private ownzf itemAttachmentDeserializer;

		public szhen(string elementName) : base(elementName)
		{
			this.baseDeserializer = zhxsz.jhuyf(null);
		}

		/// <summary>
		/// The do/while body runs at least once, so the node the reader is on when the loop starts
		/// is always examined. Attributes pass the same name test as elements.
		/// </summary>
		public override void acrsd(System.Xml.XmlReader reader, kimar target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == @"Attachments") {
						// Attachment children are read through a subtree reader scoped to the
						// Attachments element, so the loop below only sees nodes inside it.
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						System.Collections.Generic.List<qliko> attachments = new System.Collections.Generic.List<qliko>();
						while (this.biwiw(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								// Only FileAttachment and ItemAttachment are kept, in document
								// order; any other child name matches no case and is stepped over
								// by yvdwq. For example, one FileAttachment followed by one
								// ItemAttachment gives a two-entry array in that order.
								switch (subtree.LocalName) {
									case @"FileAttachment":
										// The field is reassigned for every attachment and keeps
										// only the most recent factory result.
										this.fileAttachmentDeserializer = knnkn.rgnmf(@"FileAttachment");
										attachments.Add(this.fileAttachmentDeserializer.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, @"FileAttachment");
										break;

									case @"ItemAttachment":
										this.itemAttachmentDeserializer = ownzf.vrqto(@"ItemAttachment");
										attachments.Add(this.itemAttachmentDeserializer.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, @"ItemAttachment");
										break;
								}
							}
							this.yvdwq(subtree);
						}
						// The array is assigned even when no attachment matched, so an Attachments
						// element with no recognised children leaves an empty array, not null.
						target.vjuet = attachments.ToArray();
					}
					else {
						this.baseDeserializer.acrsd(reader, target);
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a nurqb target: Items is parsed by a yosso deserializer, and every other element goes
	/// to zhxsz. nwnoc and bjfwj pass their leftover elements to this class, so Items is parsed
	/// here for their targets as well.
	/// </summary>
	internal class drnap : wmkpm<nurqb>
	{
		public static drnap hbdww(string elementName)
		{
			drnap a;
			if ((a = kyvmi.pzgoh<drnap>(elementName)) == null)
				kyvmi.dzxae(a = new drnap(elementName));
			return a;
		}

		private zhxsz baseDeserializer;
		private yosso itemsDeserializer;

		public drnap(string elementName) : base(elementName)
		{
			this.baseDeserializer = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, nurqb target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == @"Items") {
						this.itemsDeserializer = yosso.gfdxd(@"Items");
						// The whole Items element is handed to the child deserializer as a
						// subtree, and its result replaces whatever rgvjq held before.
						target.rgvjq = this.itemsDeserializer.weocm(reader.ReadSubtree());
						this.fwmup(reader, @"Items");
					}
					else {
						this.baseDeserializer.acrsd(reader, target);
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a fydyo target. This class handles Attachments and ConflictResults itself and passes
	/// everything else to drnap. Items is therefore handled one level down, and drnap sends any
	/// remaining elements on to zhxsz.
	/// </summary>
	internal class nwnoc : wmkpm<fydyo>
	{
		public static nwnoc ozslb(string elementName)
		{
			nwnoc a;
			if ((a = kyvmi.pzgoh<nwnoc>(elementName)) == null)
				kyvmi.dzxae(a = new nwnoc(elementName));
			return a;
		}

		private drnap baseDeserializer;
		private ownzf itemAttachmentDeserializer;
		private knnkn fileAttachmentDeserializer;
		private jfurl conflictResultsDeserializer;

		public nwnoc(string elementName) : base(elementName)
		{
			this.baseDeserializer = drnap.hbdww(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, fydyo target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					// Each case handles one child name. The default case delegates, so any element
					// not named here still reaches drnap and, through it, zhxsz.
					switch (reader.LocalName) {
						case @"Attachments":
							System.Xml.XmlReader subtree = reader.ReadSubtree();
							System.Collections.Generic.List<qliko> attachments = new System.Collections.Generic.List<qliko>();
							// Collects ItemAttachment and FileAttachment children in document
							// order; other child names are skipped.
							while (this.biwiw(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case @"ItemAttachment":
											this.itemAttachmentDeserializer = ownzf.vrqto(@"ItemAttachment");
											attachments.Add(this.itemAttachmentDeserializer.weocm(subtree.ReadSubtree()));
											this.fwmup(reader, @"ItemAttachment");
											break;

										case @"FileAttachment":
											this.fileAttachmentDeserializer = knnkn.rgnmf(@"FileAttachment");
											attachments.Add(this.fileAttachmentDeserializer.weocm(subtree.ReadSubtree()));
											this.fwmup(reader, @"FileAttachment");
											break;
									}
								}
								this.yvdwq(subtree);
							}
							// These attachments are stored in zqqkt, which is a different field
							// from the one szhen fills on its own target type.
							target.zqqkt = attachments.ToArray();
							break;

						case @"ConflictResults":
							this.conflictResultsDeserializer = jfurl.oqaqk(@"ConflictResults");
							// The conflict-results object comes from jfurl, which reads only the
							// Count child of that element.
							target.kkamh = this.conflictResultsDeserializer.weocm(reader.ReadSubtree());
							this.fwmup(reader, @"ConflictResults");
							break;

						default:
							this.baseDeserializer.acrsd(reader, target);
							break;
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads an hvnrr target and recognises only a Count element. It has no base deserializer, so
	/// every other element is ignored.
	/// </summary>
	internal class jfurl : wmkpm<hvnrr>
	{
		public static jfurl oqaqk(string elementName)
		{
			jfurl a;
			if ((a = kyvmi.pzgoh<jfurl>(elementName)) == null)
				kyvmi.dzxae(a = new jfurl(elementName));
			return a;
		}

		public jfurl(string elementName) : base(elementName)
		{
		}

		public override void acrsd(System.Xml.XmlReader reader, hvnrr target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == @"Count") {
						// An empty element such as <Count/> has no text node, so vzyte keeps its
						// earlier value. For <Count>3</Count>, Read moves to the text node, whose
						// Value "3" converts to 3. Text that is not an integer makes
						// Convert.ToInt32 throw a FormatException.
						if (!(reader.IsEmptyElement)) {
							reader.Read();
							string text = reader.Value;
							target.vzyte = System.Convert.ToInt32(text);
						}
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a gqdfb target: ConflictResults goes to jfurl, and every other element goes to drnap,
	/// which parses Items and passes the rest to zhxsz.
	/// </summary>
	internal class bjfwj : wmkpm<gqdfb>
	{
		public static bjfwj spjru(string elementName)
		{
			bjfwj a;
			if ((a = kyvmi.pzgoh<bjfwj>(elementName)) == null)
				kyvmi.dzxae(a = new bjfwj(elementName));
			return a;
		}

		private drnap baseDeserializer;
		private jfurl conflictResultsDeserializer;

		public bjfwj(string elementName) : base(elementName)
		{
			this.baseDeserializer = drnap.hbdww(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, gqdfb target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case @"ConflictResults":
							this.conflictResultsDeserializer = jfurl.oqaqk(@"ConflictResults");
							// The result is stored in pgsuk. nwnoc stores its conflict results in
							// kkamh on its own target type.
							target.pgsuk = this.conflictResultsDeserializer.weocm(reader.ReadSubtree());
							this.fwmup(reader, @"ConflictResults");
							break;

						default:
							this.baseDeserializer.acrsd(reader, target);
							break;
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads an otlnm target: RootFolder is parsed by jyswn, and every other element goes to zhxsz.
	/// </summary>
	internal class shpno : wmkpm<otlnm>
	{
		public static shpno obxwm(string elementName)
		{
			shpno a;
			if ((a = kyvmi.pzgoh<shpno>(elementName)) == null)
				kyvmi.dzxae(a = new shpno(elementName));
			return a;
		}

		private zhxsz baseDeserializer;
		private jyswn rootFolderDeserializer;

		public shpno(string elementName) : base(elementName)
		{
			this.baseDeserializer = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, otlnm target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == @"RootFolder") {
						this.rootFolderDeserializer = jyswn.upneg(@"RootFolder");
						target.adbvz = this.rootFolderDeserializer.weocm(reader.ReadSubtree());
						this.fwmup(reader, @"RootFolder");
					}
					else {
						this.baseDeserializer.acrsd(reader, target);
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a wohta target with the folder list and paging values. It has no base deserializer, so
	/// any element not named in the switch is skipped without effect.
	/// </summary>
	internal class jyswn : wmkpm<wohta>
	{
		public static jyswn upneg(string elementName)
		{
			jyswn a;
			if ((a = kyvmi.pzgoh<jyswn>(elementName)) == null)
				kyvmi.dzxae(a = new jyswn(elementName));
			return a;
		}

		/// <summary>
		/// There is one child deserializer per folder element kind; each is refetched from its
		/// factory whenever that kind appears.
		/// </summary>
		private wkvyh tasksFolderDeserializer;
		private lzunc calendarFolderDeserializer;
		private rkkuh contactsFolderDeserializer;
		private euzoy folderDeserializer;
		private wsial searchFolderDeserializer;

		public jyswn(string elementName) : base(elementName)
		{
		}

		public override void acrsd(System.Xml.XmlReader reader, wohta target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case @"Folders":
							System.Xml.XmlReader subtree = reader.ReadSubtree();
							System.Collections.Generic.List<btnxr> folders = new System.Collections.Generic.List<btnxr>();
							// The five folder kinds are stored in one btnxr list in document
							// order, so Folder, SearchFolder and Folder give a three-entry array
							// in that order. Unknown child names are skipped.
							while (this.biwiw(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case @"TasksFolder":
											this.tasksFolderDeserializer = wkvyh.bujre(@"TasksFolder");
											folders.Add(this.tasksFolderDeserializer.weocm(subtree.ReadSubtree()));
											this.fwmup(reader, @"TasksFolder");
											break;

										case @"CalendarFolder":
											this.calendarFolderDeserializer = lzunc.faknz(@"CalendarFolder");
											folders.Add(this.calendarFolderDeserializer.weocm(subtree.ReadSubtree()));
											this.fwmup(reader, @"CalendarFolder");
											break;

										case @"ContactsFolder":
											this.contactsFolderDeserializer = rkkuh.gkjap(@"ContactsFolder");
											folders.Add(this.contactsFolderDeserializer.weocm(subtree.ReadSubtree()));
											this.fwmup(reader, @"ContactsFolder");
											break;

										case @"Folder":
											this.folderDeserializer = euzoy.nqtig(@"Folder");
											folders.Add(this.folderDeserializer.weocm(subtree.ReadSubtree()));
											this.fwmup(reader, @"Folder");
											break;

										case @"SearchFolder":
											this.searchFolderDeserializer = wsial.khfmo(@"SearchFolder");
											folders.Add(this.searchFolderDeserializer.weocm(subtree.ReadSubtree()));
											this.fwmup(reader, @"SearchFolder");
											break;
									}
								}
								this.yvdwq(subtree);
							}
							target.sdzru = folders.ToArray();
							break;

						// Each numeric or boolean value below is paired with a flag that is set
						// true only when the element is read. This lets callers tell a value of 0
						// or false that was present apart from one that never arrived.
						case @"IndexedPagingOffset":
							target.exyqv = reader.ReadContentAsInt();
							target.osvoq = true;
							break;

						case @"NumeratorOffset":
							target.pgqhs = reader.ReadContentAsInt();
							target.zniww = true;
							break;

						case @"AbsoluteDenominator":
							target.kkfqe = reader.ReadContentAsInt();
							target.lfzol = true;
							break;

						case @"IncludesLastItemInRange":
							// ReadContentAsBoolean follows the XML Schema boolean rules, so "true"
							// and "1" give true, "false" and "0" give false, and other text
							// throws.
							target.pexjo = reader.ReadContentAsBoolean();
							target.vzbph = true;
							break;

						case @"TotalItemsInView":
							target.krfwg = reader.ReadContentAsInt();
							target.exfly = true;
							break;
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads an mpupn target, collecting its Folders children and sending every other element to
	/// zhxsz. It accepts the same five folder kinds as jyswn but has no paging values.
	/// </summary>
	internal class exzlk : wmkpm<mpupn>
	{
		public static exzlk cidsc(string elementName)
		{
			exzlk a;
			if ((a = kyvmi.pzgoh<exzlk>(elementName)) == null)
				kyvmi.dzxae(a = new exzlk(elementName));
			return a;
		}

		private zhxsz baseDeserializer;
		private euzoy folderDeserializer;
		private wsial searchFolderDeserializer;
		private wkvyh tasksFolderDeserializer;
		private rkkuh contactsFolderDeserializer;
		private lzunc calendarFolderDeserializer;

		public exzlk(string elementName) : base(elementName)
		{
			this.baseDeserializer = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, mpupn target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == @"Folders") {
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						System.Collections.Generic.List<btnxr> folders = new System.Collections.Generic.List<btnxr>();
						while (this.biwiw(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (subtree.LocalName) {
									case @"Folder":
										this.folderDeserializer = euzoy.nqtig(@"Folder");
										folders.Add(this.folderDeserializer.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, @"Folder");
										break;

									case @"SearchFolder":
										this.searchFolderDeserializer = wsial.khfmo(@"SearchFolder");
										folders.Add(this.searchFolderDeserializer.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, @"SearchFolder");
										break;

									case @"TasksFolder":
										this.tasksFolderDeserializer = wkvyh.bujre(@"TasksFolder");
										folders.Add(this.tasksFolderDeserializer.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, @"TasksFolder");
										break;

									case @"ContactsFolder":
										this.contactsFolderDeserializer = rkkuh.gkjap(@"ContactsFolder");
										folders.Add(this.contactsFolderDeserializer.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, @"ContactsFolder");
										break;

									case @"CalendarFolder":
										this.calendarFolderDeserializer = lzunc.faknz(@"CalendarFolder");
										folders.Add(this.calendarFolderDeserializer.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, @"CalendarFolder");
										break;
								}
							}
							this.yvdwq(subtree);
						}
						// This is assigned even when the Folders element holds no recognised
						// child, in which case the array is empty.
						target.jzbyn = folders.ToArray();
					}
					else {
						this.baseDeserializer.acrsd(reader, target);
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a jiase target: ItemId goes to czfdu, Data is decoded from base64 text, and every
	/// other element goes to zhxsz.
	/// </summary>
	internal class dufes : wmkpm<jiase>
	{
		public static dufes keqvg(string elementName)
		{
			dufes a;
			if ((a = kyvmi.pzgoh<dufes>(elementName)) == null)
				kyvmi.dzxae(a = new dufes(elementName));
			return a;
		}

		private zhxsz baseDeserializer;
		private czfdu itemIdDeserializer;

		public dufes(string elementName) : base(elementName)
		{
			this.baseDeserializer = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, jiase target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case @"ItemId":
							this.itemIdDeserializer = czfdu.aflis(@"ItemId");
							target.ubzhu = this.itemIdDeserializer.weocm(reader.ReadSubtree());
							this.fwmup(reader, @"ItemId");
							break;

						case @"Data":
							// Data must be one text node of base64. For example, "AQID" decodes to
							// the three bytes 1, 2 and 3. An empty <Data/> leaves zklnc unchanged,
							// and text that is not valid base64 makes FromBase64String throw a
							// FormatException.
							if (!(reader.IsEmptyElement)) {
								reader.Read();
								string text = reader.Value;
								target.zklnc = System.Convert.FromBase64String(text);
							}
							break;

						default:
							this.baseDeserializer.acrsd(reader, target);
							break;
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a qmkpo target: ItemId is parsed by czfdu into phwuo, and every other element goes to
	/// zhxsz.
	/// </summary>
	internal class oilui : wmkpm<qmkpo>
	{
		public static oilui rqspd(string elementName)
		{
			oilui a;
			if ((a = kyvmi.pzgoh<oilui>(elementName)) == null)
				kyvmi.dzxae(a = new oilui(elementName));
			return a;
		}

		private zhxsz baseDeserializer;
		private czfdu itemIdDeserializer;

		public oilui(string elementName) : base(elementName)
		{
			this.baseDeserializer = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, qmkpo target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == @"ItemId") {
						this.itemIdDeserializer = czfdu.aflis(@"ItemId");
						target.phwuo = this.itemIdDeserializer.weocm(reader.ReadSubtree());
						this.fwmup(reader, @"ItemId");
					}
					else {
						this.baseDeserializer.acrsd(reader, target);
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a zngam target from three children: ResponseMessage, which is parsed by zhxsz under
	/// that name; OofSettings, which goes to ppang; and AllowExternalOof, which is read from text.
	/// Any other element is ignored because there is no default case.
	/// </summary>
	internal class ctdpc : wmkpm<zngam>
	{
		public static ctdpc rmxav(string elementName)
		{
			ctdpc a;
			if ((a = kyvmi.pzgoh<ctdpc>(elementName)) == null)
				kyvmi.dzxae(a = new ctdpc(elementName));
			return a;
		}

		/// <summary>
		/// Unlike the other classes, this one gets its zhxsz instance under the ResponseMessage
		/// name and only when that element appears, not in the constructor as a general fallback.
		/// </summary>
		private zhxsz responseMessageDeserializer;
		private ppang oofSettingsDeserializer;

		public ctdpc(string elementName) : base(elementName)
		{
		}

		public override void acrsd(System.Xml.XmlReader reader, zngam target)
		{
			if (this.jxunj(reader))
				this.yvdwq(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case @"ResponseMessage":
							this.responseMessageDeserializer = zhxsz.jhuyf(@"ResponseMessage");
							target.dkmop = this.responseMessageDeserializer.weocm(reader.ReadSubtree());
							this.fwmup(reader, @"ResponseMessage");
							break;

						case @"OofSettings":
							this.oofSettingsDeserializer = ppang.ovgjw(@"OofSettings");
							target.qlqtw = this.oofSettingsDeserializer.weocm(reader.ReadSubtree());
							this.fwmup(reader, @"OofSettings");
							break;

						case @"AllowExternalOof":
							// The text is converted by dlypb.xhkno, and pnbzt is set only when the
							// element has content. An empty <AllowExternalOof/> therefore leaves
							// both knjfy and the flag as they were.
							if (!(reader.IsEmptyElement)) {
								reader.Read();
								string text = reader.Value;
								target.knjfy = dlypb.xhkno(text);
								target.pnbzt = true;
							}
							break;
					}
				}
				if (this.yqwke)
					this.yvdwq(reader);
			} while (this.mnarx(reader));
		}
	}
}

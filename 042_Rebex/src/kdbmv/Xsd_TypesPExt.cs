/*
 * Reads XML into item objects, with one serializer class per item type; every class derives from
 * wmkpm<T> except mwtzr. Each class gets shared instances through a static factory backed by the
 * kyvmi registry. Its read method walks the reader in a loop and dispatches on each element's or
 * attribute's local name. A recognised child element is handed, as a ReadSubtree reader, to
 * another cached serializer whose weocm result is stored on the item, and fwmup is then called
 * with that element name. Unrecognised names go to a base serializer in some classes and are
 * dropped in others; several wrapper classes read nothing themselves and pass each node to
 * mwtzr.uzikt.
 */
using System.Xml;

namespace kdbmv
{
	/// <summary>
	/// Fills lmbyb items. The three field-URI element kinds all write dplzb, so when more than one
	/// appears, the one read last wins. Bitmask goes to namcu through vwnzx.
	/// </summary>
	internal class rugxs : wmkpm<lmbyb>
	{
		/// <summary>
		/// Obtained with a null element name in the constructor and used for every local name not
		/// matched below, with the same item passed on.
		/// </summary>
		private nrtwa baseSerializer;
		private uxlxy indexedFieldUriSerializer;
		private dvbfy extendedFieldUriSerializer;
		private nbhel fieldUriSerializer;
		private vwnzx bitmaskSerializer;
		/// <summary>
		/// Returns the instance kyvmi holds for elementName, creating and registering a new one
		/// only when the lookup returns null. Later calls with the same name therefore reuse the
		/// registered instance, and its fields, as long as kyvmi returns it.
		/// </summary>
		public static rugxs ayaut(string elementName)
		{
			rugxs serializer = kyvmi.pzgoh<rugxs>(elementName);
			if (serializer == null)
			{
				serializer = new rugxs(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public rugxs(string elementName)
			: base(elementName)
		{
			// The base serializer is requested with null instead of this element's name; it serves
			// only as the fallback for names this class does not handle.
			baseSerializer = nrtwa.liknr(null);
		}

		/// <summary>
		/// The read loop is shared by every class here. jxunj decides whether yvdwq runs once
		/// before the first node, and each pass handles only element and attribute nodes. yvdwq
		/// runs again after a pass whenever yqwke is set, and mnarx decides whether another pass
		/// follows.
		/// </summary>
		public override void acrsd(XmlReader reader, lmbyb item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "IndexedFieldURI":
							// The field is refreshed from the cache on each match. ReadSubtree
							// gives weocm a reader confined to this element and its descendants,
							// and fwmup is then called on the outer reader with the same name.
							indexedFieldUriSerializer = uxlxy.pehzm("IndexedFieldURI");
							item.dplzb = indexedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "IndexedFieldURI");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriSerializer = dvbfy.nshkc("ExtendedFieldURI");
							item.dplzb = extendedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "ExtendedFieldURI");
							break;
						case "FieldURI":
							fieldUriSerializer = nbhel.cxtvv("FieldURI");
							item.dplzb = fieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "FieldURI");
							break;
						case "Bitmask":
							bitmaskSerializer = vwnzx.caoyy("Bitmask");
							// Bitmask is the only branch that writes namcu; its value comes from
							// vwnzx, defined below.
							item.namcu = bitmaskSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "Bitmask");
							break;
						default:
							// Any other local name, including attribute names, is given to the
							// base serializer with the reader at its current position and the same
							// lmbyb item.
							baseSerializer.dbjxt(reader, item);
							break;
					}
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills yhmnd items from a single recognised name, Value. There is no fallback, so every other
	/// element or attribute is passed over without touching the item.
	/// </summary>
	internal class vwnzx : wmkpm<yhmnd>
	{
		public static vwnzx caoyy(string elementName)
		{
			vwnzx serializer = kyvmi.pzgoh<vwnzx>(elementName);
			if (serializer == null)
			{
				serializer = new vwnzx(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public vwnzx(string elementName)
			: base(elementName)
		{
		}

		public override void acrsd(XmlReader reader, yhmnd item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Value")
					{
						// ReadContentAsString reads the content at the reader's current position.
						// If Value occurs more than once, the last read overwrites orsgd.
						item.orsgd = reader.ReadContentAsString();
					}
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Same layout as rugxs without the Bitmask branch: all three field-URI kinds write pkiqc, so
	/// the last one read wins, and other names fall back to the base serializer.
	/// </summary>
	internal class lsvrm : wmkpm<vjuny>
	{
		private nrtwa baseSerializer;
		private uxlxy indexedFieldUriSerializer;
		private nbhel fieldUriSerializer;
		private dvbfy extendedFieldUriSerializer;
		public static lsvrm kqlne(string elementName)
		{
			lsvrm serializer = kyvmi.pzgoh<lsvrm>(elementName);
			if (serializer == null)
			{
				serializer = new lsvrm(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public lsvrm(string elementName)
			: base(elementName)
		{
			baseSerializer = nrtwa.liknr(null);
		}

		public override void acrsd(XmlReader reader, vjuny item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "IndexedFieldURI":
							indexedFieldUriSerializer = uxlxy.pehzm("IndexedFieldURI");
							item.pkiqc = indexedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "IndexedFieldURI");
							break;
						case "FieldURI":
							fieldUriSerializer = nbhel.cxtvv("FieldURI");
							item.pkiqc = fieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "FieldURI");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriSerializer = dvbfy.nshkc("ExtendedFieldURI");
							item.pkiqc = extendedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "ExtendedFieldURI");
							break;
						default:
							baseSerializer.dbjxt(reader, item);
							break;
					}
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Derives from vfxam rather than wmkpm and exposes uzikt instead of an acrsd override. The
	/// wrapper classes below use it to fill their own item types through the ybnxk parameter.
	/// </summary>
	internal class mwtzr : vfxam
	{
		private nrtwa baseSerializer;
		private nbhel fieldUriSerializer;
		private uxlxy indexedFieldUriSerializer;
		private dvbfy extendedFieldUriSerializer;
		private qrfdi fieldUriOrConstantSerializer;
		/// <summary>
		/// The wrapper classes all call this with a null name. After the first call registers an
		/// instance, they share that one mwtzr as long as kyvmi returns it for null.
		/// </summary>
		public static mwtzr todil(string elementName)
		{
			mwtzr serializer = kyvmi.pzgoh<mwtzr>(elementName);
			if (serializer == null)
			{
				serializer = new mwtzr(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public mwtzr(string elementName)
			: base(elementName)
		{
			baseSerializer = nrtwa.liknr(null);
		}

		/// <summary>
		/// FieldURI, IndexedFieldURI and ExtendedFieldURI are alternatives for lxyjv, so the last
		/// one read is kept. FieldURIOrConstant fills the separate nlzgv, so a document carrying
		/// both kinds sets both fields.
		/// </summary>
		public void uzikt(XmlReader reader, ybnxk item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FieldURI":
							fieldUriSerializer = nbhel.cxtvv("FieldURI");
							item.lxyjv = fieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "FieldURI");
							break;
						case "IndexedFieldURI":
							indexedFieldUriSerializer = uxlxy.pehzm("IndexedFieldURI");
							item.lxyjv = indexedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "IndexedFieldURI");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriSerializer = dvbfy.nshkc("ExtendedFieldURI");
							item.lxyjv = extendedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "ExtendedFieldURI");
							break;
						case "FieldURIOrConstant":
							// qrfdi, defined below, reads either a Constant or one of the
							// field-URI kinds into the value that lands in nlzgv.
							fieldUriOrConstantSerializer = qrfdi.ovrlw("FieldURIOrConstant");
							item.nlzgv = fieldUriOrConstantSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "FieldURIOrConstant");
							break;
						// Names not listed, including attributes, go to the nrtwa base serializer
						// with the ybnxk item.
						default:
							baseSerializer.dbjxt(reader, item);
							break;
					}
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Has no branches of its own: each element or attribute node is passed, together with the
	/// jamcr item, to mwtzr.uzikt.
	/// </summary>
	internal class hjicc : wmkpm<jamcr>
	{
		private mwtzr innerSerializer;
		public static hjicc lzepx(string elementName)
		{
			hjicc serializer = kyvmi.pzgoh<hjicc>(elementName);
			if (serializer == null)
			{
				serializer = new hjicc(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public hjicc(string elementName)
			: base(elementName)
		{
			innerSerializer = mwtzr.todil(null);
		}

		public override void acrsd(XmlReader reader, jamcr item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// uzikt runs its own do-while over the same reader, so control comes back here
					// only after that inner loop ends. The yqwke and mnarx checks below then act
					// on wherever the inner loop left the reader.
					innerSerializer.uzikt(reader, item);
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Every branch writes nzqly, so Constant and the three field-URI kinds are alternatives, with
	/// the last one read kept. There is no default branch, so unrecognised names leave the item
	/// unchanged.
	/// </summary>
	internal class qrfdi : wmkpm<zmypw>
	{
		private gvvae constantSerializer;
		private dvbfy extendedFieldUriSerializer;
		private uxlxy indexedFieldUriSerializer;
		private mpjib pathSerializer;
		private nbhel fieldUriSerializer;
		public static qrfdi ovrlw(string elementName)
		{
			qrfdi serializer = kyvmi.pzgoh<qrfdi>(elementName);
			if (serializer == null)
			{
				serializer = new qrfdi(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public qrfdi(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Follows the same loop as the other classes; only the four names below have any effect on
		/// the zmypw item.
		/// </summary>
		public override void acrsd(XmlReader reader, zmypw item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Constant":
							constantSerializer = gvvae.btcsh("Constant");
							item.nzqly = constantSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "Constant");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriSerializer = dvbfy.nshkc("ExtendedFieldURI");
							item.nzqly = extendedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "ExtendedFieldURI");
							break;
						case "IndexedFieldURI":
							indexedFieldUriSerializer = uxlxy.pehzm("IndexedFieldURI");
							item.nzqly = indexedFieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "IndexedFieldURI");
							break;
						case "FieldURI":
							fieldUriSerializer = nbhel.cxtvv("FieldURI");
							item.nzqly = fieldUriSerializer.weocm(reader.ReadSubtree());
							fwmup(reader, "FieldURI");
							break;
					}
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Same delegation to mwtzr.uzikt as hjicc, here for jpxuk items; the inner loop's handling of
	/// the reader applies in the same way.
	/// </summary>
	internal class mfzpf : wmkpm<jpxuk>
	{
		private mwtzr innerSerializer;
		public static mfzpf ebqke(string elementName)
		{
			mfzpf serializer = kyvmi.pzgoh<mfzpf>(elementName);
			if (serializer == null)
			{
				serializer = new mfzpf(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public mfzpf(string elementName)
			: base(elementName)
		{
			innerSerializer = mwtzr.todil(null);
		}

		public override void acrsd(XmlReader reader, jpxuk item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					innerSerializer.uzikt(reader, item);
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Same delegation to mwtzr.uzikt as hjicc, here for lualn items.
	/// </summary>
	internal class gykoj : wmkpm<lualn>
	{
		private mwtzr innerSerializer;
		public static gykoj ngfou(string elementName)
		{
			gykoj serializer = kyvmi.pzgoh<gykoj>(elementName);
			if (serializer == null)
			{
				serializer = new gykoj(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public gykoj(string elementName)
			: base(elementName)
		{
			innerSerializer = mwtzr.todil(null);
		}

		public override void acrsd(XmlReader reader, lualn item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					innerSerializer.uzikt(reader, item);
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Same delegation to mwtzr.uzikt as hjicc, here for ygmbo items.
	/// </summary>
	internal class kfhvg : wmkpm<ygmbo>
	{
		private mwtzr innerSerializer;
		public static kfhvg slldr(string elementName)
		{
			kfhvg serializer = kyvmi.pzgoh<kfhvg>(elementName);
			if (serializer == null)
			{
				serializer = new kfhvg(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public kfhvg(string elementName)
			: base(elementName)
		{
			innerSerializer = mwtzr.todil(null);
		}

		public override void acrsd(XmlReader reader, ygmbo item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					innerSerializer.uzikt(reader, item);
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Same delegation to mwtzr.uzikt as hjicc, here for vklwb items.
	/// </summary>
	internal class ouiex : wmkpm<vklwb>
	{
		private mwtzr innerSerializer;
		public static ouiex ppoea(string elementName)
		{
			ouiex serializer = kyvmi.pzgoh<ouiex>(elementName);
			if (serializer == null)
			{
				serializer = new ouiex(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public ouiex(string elementName)
			: base(elementName)
		{
			innerSerializer = mwtzr.todil(null);
		}

		public override void acrsd(XmlReader reader, vklwb item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					innerSerializer.uzikt(reader, item);
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Same delegation to mwtzr.uzikt as hjicc, here for dbskb items.
	/// </summary>
	internal class fbgrj : wmkpm<dbskb>
	{
		private mwtzr innerSerializer;
		public static fbgrj hyhgt(string elementName)
		{
			fbgrj serializer = kyvmi.pzgoh<fbgrj>(elementName);
			if (serializer == null)
			{
				serializer = new fbgrj(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public fbgrj(string elementName)
			: base(elementName)
		{
			innerSerializer = mwtzr.todil(null);
		}

		public override void acrsd(XmlReader reader, dbskb item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					innerSerializer.uzikt(reader, item);
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Delegates like the mwtzr wrappers, but to knggc.psmig, which is obtained once in the
	/// constructor with a null name.
	/// </summary>
	internal class uzkfa : wmkpm<tcmgu>
	{
		private knggc innerSerializer;
		public static uzkfa dzrtz(string elementName)
		{
			uzkfa serializer = kyvmi.pzgoh<uzkfa>(elementName);
			if (serializer == null)
			{
				serializer = new uzkfa(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public uzkfa(string elementName)
			: base(elementName)
		{
			innerSerializer = knggc.ofenc(null);
		}

		public override void acrsd(XmlReader reader, tcmgu item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Every element or attribute node goes to psmig with the tcmgu item; this
					// class makes no choice by name itself.
					innerSerializer.psmig(reader, item);
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Reads only FolderId, into ucvhk via tnusa. There is no fallback, so other names pass without
	/// changing the item.
	/// </summary>
	internal class jtivz : wmkpm<evmij>
	{
		private tnusa folderIdSerializer;
		public static jtivz yzynt(string elementName)
		{
			jtivz serializer = kyvmi.pzgoh<jtivz>(elementName);
			if (serializer == null)
			{
				serializer = new jtivz(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public jtivz(string elementName)
			: base(elementName)
		{
		}

		public override void acrsd(XmlReader reader, evmij item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "FolderId")
					{
						// The tnusa instance is fetched from the cache by name on each match and
						// kept in the field only until the next match.
						folderIdSerializer = tnusa.tnqhv("FolderId");
						item.ucvhk = folderIdSerializer.weocm(reader.ReadSubtree());
						fwmup(reader, "FolderId");
					}
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Reads Notification into xfgmk and hands every other name to the zhxsz base serializer, which
	/// is obtained in the constructor with a null name.
	/// </summary>
	internal class lwpio : wmkpm<juspm>
	{
		private zhxsz baseSerializer;
		private hlvpx notificationSerializer;
		public static lwpio yzswe(string elementName)
		{
			lwpio serializer = kyvmi.pzgoh<lwpio>(elementName);
			if (serializer == null)
			{
				serializer = new lwpio(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public lwpio(string elementName)
			: base(elementName)
		{
			baseSerializer = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, juspm item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Notification")
					{
						notificationSerializer = hlvpx.kwnny("Notification");
						item.xfgmk = notificationSerializer.weocm(reader.ReadSubtree());
						fwmup(reader, "Notification");
					}
					else
					{
						// The nrtwa fallbacks above call dbjxt, whereas this fallback calls acrsd
						// on the base serializer, passing the same reader and juspm item.
						baseSerializer.acrsd(reader, item);
					}
				}
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}
}

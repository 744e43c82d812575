/*
 * Reads a family of XML elements into item objects. Each class is tied to one item type through
 * wmkpm and is fetched by element name from the kyvmi cache through its static factory. Its acrsd
 * override fills that item's fields from the reader. Every acrsd runs the same loop: one yvdwq
 * call when jxunj holds, then a do/while driven by mnarx that dispatches element and attribute
 * nodes by local name. Recognised names are read as text, Base64 bytes, booleans, converted
 * strings or nested objects parsed by another cached reader. Other names go to a zhxsz fallback
 * where the class has one and are otherwise skipped, so butby → xfdtk → mbelj → fchxo and moust →
 * btrfg form nesting chains.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mime;
using Rebex.Mail;
namespace kdbmv
{
	#region class cdyug

	internal class cdyug : wmkpm<xdeha>
	{
		/// <summary>
		/// Looks up the reader registered in kyvmi under this element name. On a miss it constructs
		/// one and registers it with dzxae, so a later lookup with the same name can find it there.
		/// </summary>
		public static cdyug fdxgg(string elementName)
		{
			cdyug instance = kyvmi.pzgoh<cdyug>(elementName);
			if (instance == null)
			{
				instance = new cdyug(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		/// <summary>
		/// Built once per instance by zhxsz.jhuyf(null) and shared by every call to acrsd on this
		/// instance.
		/// </summary>
		zhxsz fallbackReader;

		public cdyug(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, xdeha item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				// This class handles no element names of its own, so every element or attribute
				// node is handed to the fallback reader.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					fallbackReader.acrsd(reader, item);
				}

				// yqwke is checked after each node is handled; when it is set, yvdwq runs before
				// mnarx moves the loop on.
				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	#endregion

	#region class jnqoj

	internal class jnqoj : wmkpm<rvmlt>
	{
		public static jnqoj uuaov(string elementName)
		{
			jnqoj instance = kyvmi.pzgoh<jnqoj>(elementName);
			if (instance == null)
			{
				instance = new jnqoj(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		zhxsz fallbackReader;
		/// <summary>
		/// Reassigned from the czfdu cache each time a MovedItemId element appears rather than in
		/// the constructor.
		/// </summary>
		czfdu itemIdReader;

		public jnqoj(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, rvmlt item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "MovedItemId")
					{
						// The nested reader parses only the MovedItemId subtree into knwjz, and
						// fwmup then receives the outer reader with the same element name.
						itemIdReader = czfdu.aflis("MovedItemId");
						item.knwjz = itemIdReader.weocm(reader.ReadSubtree());
						fwmup(reader, "MovedItemId");
					}
					else
					{
						fallbackReader.acrsd(reader, item);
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

	#endregion

	#region class ylvhv

	internal class ylvhv : wmkpm<jahmp>
	{
		public static ylvhv yruzs(string elementName)
		{
			ylvhv instance = kyvmi.pzgoh<ylvhv>(elementName);
			if (instance == null)
			{
				instance = new ylvhv(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		zhxsz fallbackReader;

		public ylvhv(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, jahmp item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "AppMarketplaceUrl")
					{
						// A self-closing AppMarketplaceUrl leaves uhsjh unchanged; otherwise Read
						// moves onto the child text node, whose Value is stored.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string url = reader.Value;
							item.uhsjh = url;
						}
					}
					else
					{
						fallbackReader.acrsd(reader, item);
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

	#endregion

	#region class ybpkn

	internal class ybpkn : wmkpm<hjdbn>
	{
		public static ybpkn easbg(string elementName)
		{
			ybpkn instance = kyvmi.pzgoh<ybpkn>(elementName);
			if (instance == null)
			{
				instance = new ybpkn(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		zhxsz fallbackReader;

		public ybpkn(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, hjdbn item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Manifests")
					{
						// Each Manifest child holds Base64 text that is decoded to bytes. For
						// example, children "AQID" and "BAU=" give pmieh = {{1,2,3},{4,5}}.
						XmlReader subtree = reader.ReadSubtree();
						System.Collections.Generic.List<byte[]> manifests = new System.Collections.Generic.List<byte[]>();
						while (biwiw(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Manifest")
							{
								subtree.Read();
								string manifest = subtree.Value;
								// Convert.FromBase64String throws FormatException on text that is
								// not valid Base64, which ends the whole parse with that
								// exception.
								manifests.Add(System.Convert.FromBase64String(manifest));
							}
							yvdwq(subtree);
						}
						// With no Manifest children the result is an empty array, not null.
						item.pmieh = manifests.ToArray();
					}
					else
					{
						fallbackReader.acrsd(reader, item);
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

	#endregion

	#region class yxhvh

	internal class yxhvh : wmkpm<aokpf>
	{
		public static yxhvh tmpnz(string elementName)
		{
			yxhvh instance = kyvmi.pzgoh<yxhvh>(elementName);
			if (instance == null)
			{
				instance = new yxhvh(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		zhxsz fallbackReader;

		public yxhvh(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, aokpf item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					fallbackReader.acrsd(reader, item);
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	#endregion

	#region class xjbgo

	internal class xjbgo : wmkpm<hzglu>
	{
		public static xjbgo iupuz(string elementName)
		{
			xjbgo instance = kyvmi.pzgoh<xjbgo>(elementName);
			if (instance == null)
			{
				instance = new xjbgo(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		zhxsz fallbackReader;

		public xjbgo(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, hzglu item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Four plain-text fields are read the same way, and each keeps its previous
					// value when its element is self-closing.
					switch (name)
					{
						case "ImageBase64":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.nsdhq = reader.Value;
							}
							break;
						case "EmailText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.hbyer = reader.Value;
							}
							break;
						case "PortalText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.uqdqj = reader.Value;
							}
							break;
						case "DisclaimerText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.esiax = reader.Value;
							}
							break;
						default:
							fallbackReader.acrsd(reader, item);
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

	#endregion

	#region class moust

	internal class moust : wmkpm<cbjna>
	{
		public static moust qldbc(string elementName)
		{
			moust instance = kyvmi.pzgoh<moust>(elementName);
			if (instance == null)
			{
				instance = new moust(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		zhxsz fallbackReader;
		/// <summary>
		/// Taken from the btrfg cache for every ClientExtension child; it is not created in the
		/// constructor.
		/// </summary>
		btrfg extensionReader;

		public moust(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, cbjna item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "ClientExtensions":
							// Each ClientExtension child is parsed by btrfg into a myqkc and
							// collected in document order. A ClientExtensions element with no such
							// children yields an empty yjukt array.
							XmlReader subtree = reader.ReadSubtree();
							System.Collections.Generic.List<myqkc> extensions = new System.Collections.Generic.List<myqkc>();
							while (biwiw(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ClientExtension")
								{
									extensionReader = btrfg.zfvkh("ClientExtension");
									extensions.Add(extensionReader.weocm(subtree.ReadSubtree()));
									fwmup(reader, "ClientExtension");
								}
								yvdwq(subtree);
							}
							item.yjukt = extensions.ToArray();
							break;
						case "RawMasterTableXml":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// The element's text content is stored as one string.
								item.zpbyp = reader.Value;
							}
							break;
						default:
							fallbackReader.acrsd(reader, item);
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

	#endregion

	#region class btrfg

	internal class btrfg : wmkpm<myqkc>
	{
		public static btrfg zfvkh(string elementName)
		{
			btrfg instance = kyvmi.pzgoh<btrfg>(elementName);
			if (instance == null)
			{
				instance = new btrfg(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		/// <summary>
		/// No fallback reader is created here, so element names not listed in acrsd are ignored
		/// without error.
		/// </summary>
		public btrfg(string elementName) : base(elementName)
		{
		}

		public override void acrsd(XmlReader reader, myqkc item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "SpecificUsers":
							// Collects the text of each String child in order. For example, two
							// children "a" and "b" give oslvw = {"a","b"}.
							XmlReader subtree = reader.ReadSubtree();
							System.Collections.Generic.List<string> users = new System.Collections.Generic.List<string>();
							while (biwiw(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
								{
									subtree.Read();
									string user = subtree.Value;
									users.Add(user);
								}
								yvdwq(subtree);
							}
							item.oslvw = users.ToArray();
							break;
						case "Manifest":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string manifest = reader.Value;
								// The decoded Base64 bytes go to qrzex, and an invalid string
								// throws FormatException.
								item.qrzex = System.Convert.FromBase64String(manifest);
							}
							break;
						case "IsAvailable":
							// Parsed as an XML Schema boolean ("true", "false", "1" or "0"). fevlt
							// is set only in this case, so it separates a false that was read from
							// the field's default.
							item.scobb = reader.ReadContentAsBoolean();
							item.fevlt = true;
							break;
						case "IsMandatory":
							// Same pattern as IsAvailable, with viaou recording that wpawt was
							// read.
							item.wpawt = reader.ReadContentAsBoolean();
							item.viaou = true;
							break;
						case "IsEnabledByDefault":
							item.zwdkm = reader.ReadContentAsBoolean();
							item.tcbmt = true;
							break;
						case "ProvidedTo":
							string providedTo = reader.ReadContentAsString();
							// The raw string is converted by mhnrf.wwpzd, and msvvv records that
							// the value was present; Type and Scope below follow the same pattern
							// with their own converters and flags.
							item.wtplj = mhnrf.wwpzd(providedTo);
							item.msvvv = true;
							break;
						case "Type":
							string type = reader.ReadContentAsString();
							item.vajff = pmcre.zxbwp(type);
							item.vsfsp = true;
							break;
						case "Scope":
							string scope = reader.ReadContentAsString();
							item.zhtot = qyyeh.uxorl(scope);
							item.njyge = true;
							break;
						case "MarketplaceAssetId":
							// These four strings are stored as read, with no presence flag, so
							// null means the element was absent.
							item.uwaao = reader.ReadContentAsString();
							break;
						case "MarketplaceContentMarket":
							item.qhuii = reader.ReadContentAsString();
							break;
						case "AppStatus":
							item.pyjsw = reader.ReadContentAsString();
							break;
						case "Etoken":
							item.rtorr = reader.ReadContentAsString();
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

	#endregion

	#region class butby

	internal class butby : wmkpm<bgdbh>
	{
		public static butby eqncx(string elementName)
		{
			butby instance = kyvmi.pzgoh<butby>(elementName);
			if (instance == null)
			{
				instance = new butby(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		zhxsz fallbackReader;
		/// <summary>
		/// Refreshed from the xfdtk cache under "Conversation" each time that element is met.
		/// </summary>
		xfdtk conversationReader;

		public butby(string elementName) : base(elementName)
		{
			fallbackReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(XmlReader reader, bgdbh item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Conversation")
					{
						conversationReader = xfdtk.ruxhf("Conversation");
						// The Conversation subtree is parsed by xfdtk, which in turn uses czfdu
						// and mbelj for its own children.
						item.hbisv = conversationReader.weocm(reader.ReadSubtree());
						fwmup(reader, "Conversation");
					}
					else
					{
						fallbackReader.acrsd(reader, item);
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

	#endregion

	#region class xfdtk

	internal class xfdtk : wmkpm<vnsvv>
	{
		public static xfdtk ruxhf(string elementName)
		{
			xfdtk instance = kyvmi.pzgoh<xfdtk>(elementName);
			if (instance == null)
			{
				instance = new xfdtk(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		czfdu conversationIdReader;
		mbelj nodeReader;

		/// <summary>
		/// No fallback reader is created, so names other than the three handled in acrsd are
		/// skipped.
		/// </summary>
		public xfdtk(string elementName) : base(elementName)
		{
		}

		public override void acrsd(XmlReader reader, vnsvv item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "ConversationId":
							// Parsed by the czfdu cached reader in the same way as MovedItemId in
							// jnqoj.
							conversationIdReader = czfdu.aflis("ConversationId");
							item.gneuw = conversationIdReader.weocm(reader.ReadSubtree());
							fwmup(reader, "ConversationId");
							break;
						case "SyncState":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string syncState = reader.Value;
								// SyncState text is Base64-decoded into zrijo; "AQID", for
								// instance, becomes {1,2,3}.
								item.zrijo = System.Convert.FromBase64String(syncState);
							}
							break;
						case "ConversationNodes":
							// Each ConversationNode child is parsed by mbelj into a grfzd, and the
							// results are stored in order as rqpmk. An empty ConversationNodes
							// element gives an empty array.
							XmlReader subtree = reader.ReadSubtree();
							System.Collections.Generic.List<grfzd> nodes = new System.Collections.Generic.List<grfzd>();
							while (biwiw(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ConversationNode")
								{
									nodeReader = mbelj.ytbwg("ConversationNode");
									nodes.Add(nodeReader.weocm(subtree.ReadSubtree()));
									fwmup(reader, "ConversationNode");
								}
								yvdwq(subtree);
							}
							item.rqpmk = nodes.ToArray();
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

	#endregion

	#region class mbelj

	internal class mbelj : wmkpm<grfzd>
	{
		public static mbelj ytbwg(string elementName)
		{
			mbelj instance = kyvmi.pzgoh<mbelj>(elementName);
			if (instance == null)
			{
				instance = new mbelj(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		fchxo itemsReader;

		/// <summary>
		/// Like xfdtk, this reader has no fallback and ignores names it does not handle.
		/// </summary>
		public mbelj(string elementName) : base(elementName)
		{
		}

		public override void acrsd(XmlReader reader, grfzd item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						// Both message-id fields are stored as text and stay unchanged when their
						// element is self-closing.
						case "InternetMessageId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.fkzje = reader.Value;
							}
							break;
						case "ParentInternetMessageId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.lirfq = reader.Value;
							}
							break;
						case "Items":
							// The Items subtree is handed to the fchxo reader cached under
							// "Items", and its result is stored in zlyyj.
							itemsReader = fchxo.upgva("Items");
							item.zlyyj = itemsReader.weocm(reader.ReadSubtree());
							fwmup(reader, "Items");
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

	#endregion

}

/*
 * Writes objects to XML through a family of serializers that all derive from gilce<T>. sdlif does
 * the actual content work: it optionally opens its own element, then passes the value's vqdwc to a
 * vglvs serializer for a ResponseMessages element. Each other class handles one value type the
 * same way. It optionally opens its own element, then delegates to an sdlif that its constructor
 * fetched with a null element name. Every class is reached through a static factory that asks
 * oorit for an instance under namespace + "/" + element name. The factory builds and registers a
 * new instance only when that lookup returns null.
 */
using System.Xml;

namespace sgqit
{
	/// <summary>
	/// Delegate target for every other class here; it emits the vqdwc part of a pzjhw, and each
	/// wrapper's constructor fetches it with a null element name.
	/// </summary>
	internal class sdlif : Rebex.Ews.gilce<Rebex.Ews.pzjhw>
	{
		/// <summary>
		/// Assigned on each ygonu call whose value has a non-null vqdwc and used only inside that
		/// same call, so no later call depends on what it holds.
		/// </summary>
		private Rebex.Ews.vglvs messagesSerializer;

		/// <summary>
		/// Cache-or-create: elementName "X" with xmlNamespace "urn:a" gives the key "urn:a/X",
		/// while a null elementName gives "urn:a/" because C# string concatenation treats null as
		/// empty. On a miss, the new instance is passed to oorit.qbpak so a later call with the
		/// same names can return it.
		/// </summary>
		public static sgqit.sdlif cqvzl(string elementName, string xmlNamespace)
		{
			// The lookup comes before construction so a repeat call with the same names can get
			// back the instance registered below instead of a fresh one.
			sgqit.sdlif serializer = Rebex.Ews.oorit.cuuap<sgqit.sdlif>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.sdlif(elementName, xmlNamespace);
				// Registration happens only after the constructor has returned, so whatever is
				// stored is a fully built serializer.
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Adds no state of its own; both names go unchanged to the gilce base constructor.
		/// </summary>
		public sdlif(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Output has up to three parts: an optional start element, the vqdwc content, and the
		/// matching end element. A null value throws NullReferenceException when vqdwc is read. A
		/// null vqdwc leaves only the bare wrapper, or nothing at all when holfp is also null.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.pzjhw value)
		{
			// Whether the wrapper is opened depends only on holfp; the identical test further down
			// decides whether to close it, which keeps the start and end calls paired.
			if (holfp != null)
			{
				// Uses the XmlWriter overload taking prefix, local name and namespace; the prefix
				// is whatever wnsrf.nhkyw returns for mjmye, and mjmye is also the namespace.
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			if (value.vqdwc != null)
			{
				// The factory is called again on every write rather than once in the constructor;
				// the element name and namespace here are fixed literals, independent of the names
				// this sdlif was built with.
				messagesSerializer = Rebex.Ews.vglvs.dmkyv("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// This must run between the start and end calls so the messages element ends up
				// nested inside the wrapper.
				messagesSerializer.ygonu(writer, value.vqdwc);
			}
			if (holfp != null)
			{
				// Skipped in exactly the cases where no start element was written above.
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for nllxc values: it writes an optional element of its own and lets the shared
	/// sdlif write the content inside it.
	/// </summary>
	internal class rwxoz : Rebex.Ews.gilce<Rebex.Ews.nllxc>
	{
		/// <summary>
		/// Set once in the constructor and reused for every write instead of being looked up per
		/// call.
		/// </summary>
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Same cache-or-create steps as sdlif.cqvzl, typed to rwxoz; for example, names "Item" and
		/// "urn:a" look up "urn:a/Item".
		/// </summary>
		public static sgqit.rwxoz gwjbd(string elementName, string xmlNamespace)
		{
			sgqit.rwxoz serializer = Rebex.Ews.oorit.cuuap<sgqit.rwxoz>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.rwxoz(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public rwxoz(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The null name makes the key xmlNamespace + "/", so once that entry is cached, every
			// wrapper built for the same namespace receives the same sdlif. Building the first
			// wrapper for a namespace may itself create and register that sdlif.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// Does no null checks of its own; sdlif.ygonu reads value.vqdwc, so a null value fails
		/// there.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.nllxc value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// An nllxc is passed where sdlif expects a pzjhw, so nllxc must convert to pzjhw; only
			// its vqdwc is written.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Handles ugsxa values with the same wrap-then-delegate steps as rwxoz.
	/// </summary>
	internal class ptfln : Rebex.Ews.gilce<Rebex.Ews.ugsxa>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Returns the ptfln cached under xmlNamespace + "/" + elementName, creating and
		/// registering one only if the lookup gives null.
		/// </summary>
		public static sgqit.ptfln vjsvw(string elementName, string xmlNamespace)
		{
			sgqit.ptfln serializer = Rebex.Ews.oorit.cuuap<sgqit.ptfln>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.ptfln(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public ptfln(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Fetches the namespace-wide sdlif now so that ygonu never has to do a lookup.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// If holfp is null, the output is exactly what sdlif writes for this value, with no extra
		/// element around it.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.ugsxa value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// ugsxa is handed over as a pzjhw; everything beyond vqdwc is ignored by the delegate.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for mgozz; it differs from the neighbouring classes only in value type and factory
	/// name.
	/// </summary>
	internal class rzmqu : Rebex.Ews.gilce<Rebex.Ews.mgozz>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// A null xmlNamespace still yields a key: for elementName "A" it becomes "/A".
		/// </summary>
		public static sgqit.rzmqu ensfd(string elementName, string xmlNamespace)
		{
			sgqit.rzmqu serializer = Rebex.Ews.oorit.cuuap<sgqit.rzmqu>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.rzmqu(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public rzmqu(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// All wrappers call cqvzl with null as the element name, so the delegate key depends
			// on the namespace alone.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// The open and close steps surround the delegate call; reordering them would put the
		/// content outside the element.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.mgozz value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for ajxtd built on the shared sdlif delegate.
	/// </summary>
	internal class wetrr : Rebex.Ews.gilce<Rebex.Ews.ajxtd>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// On a cache hit, the constructor below does not run and no new sdlif lookup takes place.
		/// </summary>
		public static sgqit.wetrr hyhde(string elementName, string xmlNamespace)
		{
			sgqit.wetrr serializer = Rebex.Ews.oorit.cuuap<sgqit.wetrr>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.wetrr(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public wetrr(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The delegate is taken from the namespace given to this wrapper, not from the element
			// name, so two wrappers in one namespace share it.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// Writes nothing of its own between the start and end calls; all content comes from the
		/// delegate.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.ajxtd value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for tsoaj values.
	/// </summary>
	internal class qycis : Rebex.Ews.gilce<Rebex.Ews.tsoaj>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// For names "Res" and "urn:b", the lookup key is "urn:b/Res"; the lookup is typed as
		/// qycis.
		/// </summary>
		public static sgqit.qycis rdeah(string elementName, string xmlNamespace)
		{
			sgqit.qycis serializer = Rebex.Ews.oorit.cuuap<sgqit.qycis>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.qycis(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public qycis(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Runs only on a cache miss in rdeah, because a hit returns the stored qycis without
			// constructing one.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.tsoaj value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// tsoaj reaches sdlif as a pzjhw, whose vqdwc decides whether anything is written
			// inside the element.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for yvjht values with the shared delegate.
	/// </summary>
	internal class yxpzm : Rebex.Ews.gilce<Rebex.Ews.yvjht>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Factory with the same steps as the others; the registered instance is the one later
		/// calls with the same names return.
		/// </summary>
		public static sgqit.yxpzm yugxe(string elementName, string xmlNamespace)
		{
			sgqit.yxpzm serializer = Rebex.Ews.oorit.cuuap<sgqit.yxpzm>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.yxpzm(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public yxpzm(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// A value whose vqdwc is null produces either an empty element or no output, depending on
		/// holfp.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.yvjht value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for ulmfu values.
	/// </summary>
	internal class rsbre : Rebex.Ews.gilce<Rebex.Ews.ulmfu>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// The lookup key joins the namespace and the element name with a single slash, namespace
		/// first.
		/// </summary>
		public static sgqit.rsbre xufrm(string elementName, string xmlNamespace)
		{
			sgqit.rsbre serializer = Rebex.Ews.oorit.cuuap<sgqit.rsbre>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.rsbre(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public rsbre(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// As in the other wrappers, the delegate is fixed here and never replaced afterwards.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.ulmfu value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// The delegate writes into the same writer, directly after the start element opened
			// above.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for jxhtl values.
	/// </summary>
	internal class yetnk : Rebex.Ews.gilce<Rebex.Ews.jxhtl>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// A miss builds a yetnk and registers it through qbpak before returning it.
		/// </summary>
		public static sgqit.yetnk emibf(string elementName, string xmlNamespace)
		{
			sgqit.yetnk serializer = Rebex.Ews.oorit.cuuap<sgqit.yetnk>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.yetnk(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public yetnk(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// Start and end are guarded by the same holfp check, so the element is either written
		/// fully or left out.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.jxhtl value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for amgnk values.
	/// </summary>
	internal class qgrwy : Rebex.Ews.gilce<Rebex.Ews.amgnk>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Example: names "Set" and "urn:c" give the key "urn:c/Set"; only when that lookup returns
		/// null is a qgrwy built.
		/// </summary>
		public static sgqit.qgrwy nzawg(string elementName, string xmlNamespace)
		{
			sgqit.qgrwy serializer = Rebex.Ews.oorit.cuuap<sgqit.qgrwy>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.qgrwy(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public qgrwy(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.amgnk value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// amgnk is accepted by the pzjhw parameter, and the shared sdlif writes its vqdwc.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for ynoog values.
	/// </summary>
	internal class eecwm : Rebex.Ews.gilce<Rebex.Ews.ynoog>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.eecwm bzriq(string elementName, string xmlNamespace)
		{
			sgqit.eecwm serializer = Rebex.Ews.oorit.cuuap<sgqit.eecwm>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.eecwm(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public eecwm(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Constructing this wrapper may trigger creation of the namespace's sdlif if no
			// earlier wrapper has done so.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.ynoog value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for utktu values.
	/// </summary>
	internal class dvxut : Rebex.Ews.gilce<Rebex.Ews.utktu>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Returns a cached or newly registered dvxut for the given element name and namespace.
		/// </summary>
		public static sgqit.dvxut lspsw(string elementName, string xmlNamespace)
		{
			sgqit.dvxut serializer = Rebex.Ews.oorit.cuuap<sgqit.dvxut>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.dvxut(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public dvxut(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.utktu value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// Content comes only from the delegate; this class adds nothing but the optional
			// element around it.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for wkrlv values.
	/// </summary>
	internal class pydyw : Rebex.Ews.gilce<Rebex.Ews.wkrlv>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.pydyw vkmks(string elementName, string xmlNamespace)
		{
			sgqit.pydyw serializer = Rebex.Ews.oorit.cuuap<sgqit.pydyw>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.pydyw(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public pydyw(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The delegate reference stays the same for the lifetime of this instance.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.wkrlv value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for lwvlg values.
	/// </summary>
	internal class ljwav : Rebex.Ews.gilce<Rebex.Ews.lwvlg>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Passing a null elementName here gives the key xmlNamespace + "/", the same text the
		/// wrappers use to find sdlif, though the lookup is typed to ljwav.
		/// </summary>
		public static sgqit.ljwav ubkiu(string elementName, string xmlNamespace)
		{
			sgqit.ljwav serializer = Rebex.Ews.oorit.cuuap<sgqit.ljwav>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.ljwav(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public ljwav(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.lwvlg value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for wazou values.
	/// </summary>
	internal class nhyzq : Rebex.Ews.gilce<Rebex.Ews.wazou>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.nhyzq ajvkq(string elementName, string xmlNamespace)
		{
			sgqit.nhyzq serializer = Rebex.Ews.oorit.cuuap<sgqit.nhyzq>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.nhyzq(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public nhyzq(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.wazou value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// wazou is written through its pzjhw view; only vqdwc matters to the delegate.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for mjaca values.
	/// </summary>
	internal class cbvxy : Rebex.Ews.gilce<Rebex.Ews.mjaca>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Same cache-or-create steps; the new cbvxy is registered before it is returned.
		/// </summary>
		public static sgqit.cbvxy yeabr(string elementName, string xmlNamespace)
		{
			sgqit.cbvxy serializer = Rebex.Ews.oorit.cuuap<sgqit.cbvxy>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.cbvxy(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public cbvxy(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.mjaca value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for fsiqt values.
	/// </summary>
	internal class kibnn : Rebex.Ews.gilce<Rebex.Ews.fsiqt>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.kibnn fhnuw(string elementName, string xmlNamespace)
		{
			sgqit.kibnn serializer = Rebex.Ews.oorit.cuuap<sgqit.kibnn>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.kibnn(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public kibnn(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// A null value passes through here and throws inside the delegate when vqdwc is read.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.fsiqt value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for qgwoq values.
	/// </summary>
	internal class gwmos : Rebex.Ews.gilce<Rebex.Ews.qgwoq>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.gwmos xmcqu(string elementName, string xmlNamespace)
		{
			sgqit.gwmos serializer = Rebex.Ews.oorit.cuuap<sgqit.gwmos>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.gwmos(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public gwmos(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Shares its sdlif with every other wrapper built for the same namespace after the
			// cache entry exists.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.qgwoq value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for kcacq values.
	/// </summary>
	internal class ftzmt : Rebex.Ews.gilce<Rebex.Ews.kcacq>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.ftzmt kytsh(string elementName, string xmlNamespace)
		{
			sgqit.ftzmt serializer = Rebex.Ews.oorit.cuuap<sgqit.ftzmt>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.ftzmt(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public ftzmt(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// The element prefix is recomputed from mjmye on every write via wnsrf.nhkyw.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.kcacq value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for urhhk values.
	/// </summary>
	internal class nrkam : Rebex.Ews.gilce<Rebex.Ews.urhhk>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// For names "Get" and "urn:d", the key is "urn:d/Get".
		/// </summary>
		public static sgqit.nrkam pvaqh(string elementName, string xmlNamespace)
		{
			sgqit.nrkam serializer = Rebex.Ews.oorit.cuuap<sgqit.nrkam>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.nrkam(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public nrkam(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.urhhk value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for rvfii values.
	/// </summary>
	internal class ydexx : Rebex.Ews.gilce<Rebex.Ews.rvfii>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.ydexx lcaha(string elementName, string xmlNamespace)
		{
			sgqit.ydexx serializer = Rebex.Ews.oorit.cuuap<sgqit.ydexx>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.ydexx(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public ydexx(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.rvfii value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// rvfii reaches the delegate as a pzjhw.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for huafe values.
	/// </summary>
	internal class aplya : Rebex.Ews.gilce<Rebex.Ews.huafe>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.aplya pqavj(string elementName, string xmlNamespace)
		{
			sgqit.aplya serializer = Rebex.Ews.oorit.cuuap<sgqit.aplya>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.aplya(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public aplya(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.huafe value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for jzfoc values.
	/// </summary>
	internal class dtmgj : Rebex.Ews.gilce<Rebex.Ews.jzfoc>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.dtmgj rajbk(string elementName, string xmlNamespace)
		{
			sgqit.dtmgj serializer = Rebex.Ews.oorit.cuuap<sgqit.dtmgj>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.dtmgj(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public dtmgj(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The delegate is looked up by namespace alone because the element name passed is
			// null.
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.jzfoc value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for jhrmh values.
	/// </summary>
	internal class qstjz : Rebex.Ews.gilce<Rebex.Ews.jhrmh>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.qstjz xfwrf(string elementName, string xmlNamespace)
		{
			sgqit.qstjz serializer = Rebex.Ews.oorit.cuuap<sgqit.qstjz>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.qstjz(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public qstjz(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.jhrmh value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// Must stay between the start and end calls to keep the content nested.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for uzqbg values.
	/// </summary>
	internal class pyocc : Rebex.Ews.gilce<Rebex.Ews.uzqbg>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.pyocc uqgxa(string elementName, string xmlNamespace)
		{
			sgqit.pyocc serializer = Rebex.Ews.oorit.cuuap<sgqit.pyocc>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.pyocc(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public pyocc(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.uzqbg value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for ytbot values.
	/// </summary>
	internal class ayrxi : Rebex.Ews.gilce<Rebex.Ews.ytbot>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// A cache hit skips construction, so ayrxi's constructor and its delegate lookup run only
		/// on a miss.
		/// </summary>
		public static sgqit.ayrxi acxov(string elementName, string xmlNamespace)
		{
			sgqit.ayrxi serializer = Rebex.Ews.oorit.cuuap<sgqit.ayrxi>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.ayrxi(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public ayrxi(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.ytbot value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for wvpcc values.
	/// </summary>
	internal class liylc : Rebex.Ews.gilce<Rebex.Ews.wvpcc>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.liylc tblso(string elementName, string xmlNamespace)
		{
			sgqit.liylc serializer = Rebex.Ews.oorit.cuuap<sgqit.liylc>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.liylc(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public liylc(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.wvpcc value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for efmmv values.
	/// </summary>
	internal class cmkqe : Rebex.Ews.gilce<Rebex.Ews.efmmv>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.cmkqe qxqze(string elementName, string xmlNamespace)
		{
			sgqit.cmkqe serializer = Rebex.Ews.oorit.cuuap<sgqit.cmkqe>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.cmkqe(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public cmkqe(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		/// <summary>
		/// Writes nothing when holfp is null and the value's vqdwc is null.
		/// </summary>
		public override void ygonu(XmlWriter writer, Rebex.Ews.efmmv value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for ukjcg values.
	/// </summary>
	internal class knwzd : Rebex.Ews.gilce<Rebex.Ews.ukjcg>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.knwzd eenbg(string elementName, string xmlNamespace)
		{
			sgqit.knwzd serializer = Rebex.Ews.oorit.cuuap<sgqit.knwzd>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.knwzd(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public knwzd(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.ukjcg value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for rplud values.
	/// </summary>
	internal class dlryt : Rebex.Ews.gilce<Rebex.Ews.rplud>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.dlryt rwcoe(string elementName, string xmlNamespace)
		{
			sgqit.dlryt serializer = Rebex.Ews.oorit.cuuap<sgqit.dlryt>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.dlryt(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public dlryt(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.rplud value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for xmmzi values.
	/// </summary>
	internal class vbwis : Rebex.Ews.gilce<Rebex.Ews.xmmzi>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.vbwis pgima(string elementName, string xmlNamespace)
		{
			sgqit.vbwis serializer = Rebex.Ews.oorit.cuuap<sgqit.vbwis>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.vbwis(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public vbwis(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.xmmzi value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for fzpyd values.
	/// </summary>
	internal class ewsbg : Rebex.Ews.gilce<Rebex.Ews.fzpyd>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.ewsbg ipebo(string elementName, string xmlNamespace)
		{
			sgqit.ewsbg serializer = Rebex.Ews.oorit.cuuap<sgqit.ewsbg>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.ewsbg(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public ewsbg(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.fzpyd value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for bgqxl values.
	/// </summary>
	internal class wmrrg : Rebex.Ews.gilce<Rebex.Ews.bgqxl>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.wmrrg ngafr(string elementName, string xmlNamespace)
		{
			sgqit.wmrrg serializer = Rebex.Ews.oorit.cuuap<sgqit.wmrrg>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.wmrrg(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public wmrrg(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.bgqxl value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for fyukh values.
	/// </summary>
	internal class yoaed : Rebex.Ews.gilce<Rebex.Ews.fyukh>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.yoaed ysxuz(string elementName, string xmlNamespace)
		{
			sgqit.yoaed serializer = Rebex.Ews.oorit.cuuap<sgqit.yoaed>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.yoaed(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public yoaed(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.fyukh value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for pvsna values.
	/// </summary>
	internal class rxejp : Rebex.Ews.gilce<Rebex.Ews.pvsna>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.rxejp uyjbh(string elementName, string xmlNamespace)
		{
			sgqit.rxejp serializer = Rebex.Ews.oorit.cuuap<sgqit.rxejp>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.rxejp(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public rxejp(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.pvsna value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for miaqr values.
	/// </summary>
	internal class mibbx : Rebex.Ews.gilce<Rebex.Ews.miaqr>
	{
		private sgqit.sdlif responseSerializer;

		public static sgqit.mibbx tvwyz(string elementName, string xmlNamespace)
		{
			sgqit.mibbx serializer = Rebex.Ews.oorit.cuuap<sgqit.mibbx>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.mibbx(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public mibbx(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.miaqr value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper for ybryo values, the last of the wrappers built on the shared sdlif.
	/// </summary>
	internal class wejfu : Rebex.Ews.gilce<Rebex.Ews.ybryo>
	{
		private sgqit.sdlif responseSerializer;

		/// <summary>
		/// Like every factory here, it concatenates the namespace, "/" and the element name to form
		/// the lookup key.
		/// </summary>
		public static sgqit.wejfu uacmp(string elementName, string xmlNamespace)
		{
			sgqit.wejfu serializer = Rebex.Ews.oorit.cuuap<sgqit.wejfu>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sgqit.wejfu(elementName, xmlNamespace);
				Rebex.Ews.oorit.qbpak(serializer);
			}
			return serializer;
		}

		public wejfu(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseSerializer = sgqit.sdlif.cqvzl(null, xmlNamespace);
		}

		public override void ygonu(XmlWriter writer, Rebex.Ews.ybryo value)
		{
			if (holfp != null)
			{
				writer.WriteStartElement(Rebex.Ews.wnsrf.nhkyw(mjmye), holfp, mjmye);
			}
			// ybryo is passed as a pzjhw, and the delegate writes its vqdwc inside any element
			// opened above.
			responseSerializer.ygonu(writer, value);
			if (holfp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Serializes a set of value types to XML through an XmlWriter, with one writer class per value
 * type, each deriving from sqdeb<T> and overriding mrrhq. Every class has a static GetInstance
 * that asks zisuh.wrqqn for a writer under the key namespace + "/" + element name. When that
 * returns null, GetInstance builds a new writer and passes it to zisuh.gbcdu. In mrrhq, a non-null
 * zimpc opens a wrapper element, the body is written, and the same test closes it. The response
 * writers first hand the whole value to a hyhzx writer built in their constructor, then write
 * their own children.
 */
using System.Xml;

namespace xxeeh
{
	/// <summary>
	/// Writes a btnva address value as a flat sequence of child elements in the types namespace,
	/// optionally inside a wrapper element.
	/// </summary>
	internal class PostalAddressWriter : sqdeb<btnva>
	{
		/// <summary>
		/// Looks up an existing writer before building one. The key joins namespace and element
		/// name with a slash, so namespace "ns" and element "Address" give "ns/Address". The same
		/// element name under two namespaces gives two different keys.
		/// </summary>
		public static PostalAddressWriter GetInstance(string elementName, string xmlNamespace)
		{
			PostalAddressWriter cached = zisuh.wrqqn<PostalAddressWriter>(xmlNamespace + "/" + elementName);
			PostalAddressWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				// The lookup returned null, so a fresh writer is built and passed to zisuh.gbcdu
				// before it is returned.
				result = new PostalAddressWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public PostalAddressWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Emits the address fields in a fixed order. Reordering these calls changes the order of
		/// elements in the produced document.
		/// </summary>
		public override void mrrhq(XmlWriter writer, btnva value)
		{
			// zimpc is used as the local name and xtwsz as the namespace URI, with the prefix
			// taken from xhyby.ddnpf(xtwsz). When zimpc is null, no wrapper is opened and the
			// children land directly inside whatever element the caller has open.
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			// The seven string fields are handed to ylrii.zvqnb without a null check here, so any
			// skipping of absent values is left to that helper.
			ylrii.zvqnb(writer, value.yiuto, "Street", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.zvqnb(writer, value.rlssi, "City", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.zvqnb(writer, value.lyogm, "State", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.zvqnb(writer, value.xyhxg, "Country", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.zvqnb(writer, value.wqnug, "PostalCode", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.zvqnb(writer, value.luwss, "PostOfficeBox", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.zvqnb(writer, value.ehoqx, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			// Each numeric coordinate is written only when its paired flag is true. A Latitude of
			// 0 with hpnsx false produces no Latitude element at all, which keeps a real zero
			// distinct from "not set".
			if (value.hpnsx)
			{
				ylrii.pmkbq(writer, value.qwzxm, "Latitude", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			}
			if (value.daddh)
			{
				ylrii.pmkbq(writer, value.gqcgm, "Longitude", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			}
			if (value.ngfwm)
			{
				ylrii.pmkbq(writer, value.wkkic, "Accuracy", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			}
			if (value.lapao)
			{
				ylrii.pmkbq(writer, value.rrwyq, "Altitude", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			}
			if (value.moflp)
			{
				ylrii.pmkbq(writer, value.zbwmm, "AltitudeAccuracy", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			}
			// These two string fields come after all the flag-gated numbers, so they follow
			// Latitude through AltitudeAccuracy whenever any of those are present.
			ylrii.zvqnb(writer, value.hdpdm, "FormattedAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.zvqnb(writer, value.ftult, "LocationUri", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			// LocationSource goes through ylrii.rjvsn rather than zvqnb, and only when rvdjx is
			// set.
			if (value.rvdjx)
			{
				ylrii.rjvsn(writer, value.jxzud, "LocationSource", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			}
			// This repeats the opening test on zimpc, so a start element is closed only if one was
			// opened. This keeps the XmlWriter's element nesting balanced.
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an ozxvx value as two optional lists of strings, Values and Attributions, each
	/// wrapped in its own container element.
	/// </summary>
	internal class StringArrayAttributedValueWriter : sqdeb<ozxvx>
	{
		public static StringArrayAttributedValueWriter GetInstance(string elementName, string xmlNamespace)
		{
			StringArrayAttributedValueWriter cached = zisuh.wrqqn<StringArrayAttributedValueWriter>(xmlNamespace + "/" + elementName);
			StringArrayAttributedValueWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new StringArrayAttributedValueWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public StringArrayAttributedValueWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// The two lists are independent. Either may be null and the other is still written, and
		/// both null with a null zimpc writes nothing.
		/// </summary>
		public override void mrrhq(XmlWriter writer, ozxvx value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			// A null array skips the Values container entirely, while an empty array still writes
			// an empty Values element. For example, {"a","b"} yields Values with two Value
			// children.
			if (value.mxehj != null)
			{
				// The container uses the literal prefix "t" instead of xhyby.ddnpf. The wrapper
				// and the list containers may therefore be prefixed differently even in the same
				// namespace.
				writer.WriteStartElement("t", "Values", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array = value.mxehj;
				for (int i = 0; i < array.Length; i++)
				{
					string item = array[i];
					ylrii.zvqnb(writer, item, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				}
				writer.WriteEndElement();
			}
			// The same null-versus-empty rule applies to the Attributions array: null writes
			// nothing, and empty writes an empty Attributions element.
			if (value.ixqxa != null)
			{
				writer.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array = value.ixqxa;
				for (int i = 0; i < array.Length; i++)
				{
					string attribution = array[i];
					ylrii.zvqnb(writer, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				}
				writer.WriteEndElement();
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a vopza value as an optional nested Value element, delegated to an ogoet writer,
	/// followed by an optional Attributions list.
	/// </summary>
	internal class ComplexAttributedValueWriter : sqdeb<vopza>
	{
		/// <summary>
		/// Holds the ogoet writer last obtained in mrrhq. It is reassigned on every call that has a
		/// non-null exool, and stays null until the first such call.
		/// </summary>
		private ogoet valueWriter;

		public static ComplexAttributedValueWriter GetInstance(string elementName, string xmlNamespace)
		{
			ComplexAttributedValueWriter cached = zisuh.wrqqn<ComplexAttributedValueWriter>(xmlNamespace + "/" + elementName);
			ComplexAttributedValueWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new ComplexAttributedValueWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public ComplexAttributedValueWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, vopza value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			// The nested writer is fetched by the fixed pair "Value" and the types namespace, and
			// is then given exool to write. A null exool produces no Value element.
			if (value.exool != null)
			{
				this.valueWriter = ogoet.swgqz("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.valueWriter.mrrhq(writer, value.exool);
			}
			// Attributions are written after Value, so when both are present the list always
			// follows the nested element.
			if (value.pyewi != null)
			{
				writer.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array = value.pyewi;
				for (int i = 0; i < array.Length; i++)
				{
					string attribution = array[i];
					ylrii.zvqnb(writer, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				}
				writer.WriteEndElement();
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a tnend response: first the content produced by hyhzx for the whole value, then an
	/// optional ImItemList element in the messages namespace.
	/// </summary>
	internal class ImItemListResponseWriter : sqdeb<tnend>
	{
		/// <summary>
		/// responseWriter is built once per instance in the constructor. itemListWriter is refilled
		/// inside mrrhq whenever yalqq is present.
		/// </summary>
		private hyhzx responseWriter;
		private ratqq itemListWriter;

		public static ImItemListResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			ImItemListResponseWriter cached = zisuh.wrqqn<ImItemListResponseWriter>(xmlNamespace + "/" + elementName);
			ImItemListResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new ImItemListResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		/// <summary>
		/// The hyhzx writer is requested with a null element name and this writer's namespace.
		/// tnend must therefore be a type that hyhzx.mrrhq accepts, because the value is passed to
		/// it unchanged.
		/// </summary>
		public ImItemListResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, tnend value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			// The response content must come before the ImItemList child. Swapping these steps
			// would put the list ahead of it in the output.
			this.responseWriter.mrrhq(writer, value);
			if (value.yalqq != null)
			{
				// The list writer is taken from ratqq's factory under "ImItemList" in the messages
				// namespace, and is used only when yalqq is non-null.
				this.itemListWriter = ratqq.wxbqc("ImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemListWriter.mrrhq(writer, value.yalqq);
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a bjijp response: the hyhzx content, then an optional ImGroup child written by a
	/// tegmx writer.
	/// </summary>
	internal class AddImGroupResponseWriter : sqdeb<bjijp>
	{
		private hyhzx responseWriter;
		private tegmx groupWriter;

		public static AddImGroupResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			AddImGroupResponseWriter cached = zisuh.wrqqn<AddImGroupResponseWriter>(xmlNamespace + "/" + elementName);
			AddImGroupResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new AddImGroupResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public AddImGroupResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		/// <summary>
		/// Same order as the other response writers: open the wrapper if zimpc is set, write the
		/// response content, write the specific child, then close the wrapper.
		/// </summary>
		public override void mrrhq(XmlWriter writer, bjijp value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			if (value.uuxni != null)
			{
				// tegmx.lbeth supplies the group writer under "ImGroup" in the messages namespace.
				// A null uuxni leaves the group out.
				this.groupWriter = tegmx.lbeth("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.groupWriter.mrrhq(writer, value.uuxni);
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a ccpro response with the same shape as the bjijp writer above. Only the source of
	/// the group, the hyebw field, differs.
	/// </summary>
	internal class DistributionGroupImResponseWriter : sqdeb<ccpro>
	{
		private hyhzx responseWriter;
		private tegmx groupWriter;

		public static DistributionGroupImResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			DistributionGroupImResponseWriter cached = zisuh.wrqqn<DistributionGroupImResponseWriter>(xmlNamespace + "/" + elementName);
			DistributionGroupImResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new DistributionGroupImResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public DistributionGroupImResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, ccpro value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			// A null hyebw omits ImGroup but still writes the response content from the previous
			// step.
			if (value.hyebw != null)
			{
				this.groupWriter = tegmx.lbeth("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.groupWriter.mrrhq(writer, value.hyebw);
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a crhgv response whose body is only what hyhzx produces, optionally wrapped.
	/// </summary>
	internal class PlainResponseWriter1 : sqdeb<crhgv>
	{
		private hyhzx responseWriter;

		public static PlainResponseWriter1 GetInstance(string elementName, string xmlNamespace)
		{
			PlainResponseWriter1 cached = zisuh.wrqqn<PlainResponseWriter1>(xmlNamespace + "/" + elementName);
			PlainResponseWriter1 result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new PlainResponseWriter1(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public PlainResponseWriter1(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, crhgv value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			// The whole value is delegated. Nothing type-specific is added after it.
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an hqyrc response that consists solely of the hyhzx content inside the optional
	/// wrapper.
	/// </summary>
	internal class PlainResponseWriter2 : sqdeb<hqyrc>
	{
		private hyhzx responseWriter;

		public static PlainResponseWriter2 GetInstance(string elementName, string xmlNamespace)
		{
			PlainResponseWriter2 cached = zisuh.wrqqn<PlainResponseWriter2>(xmlNamespace + "/" + elementName);
			PlainResponseWriter2 result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new PlainResponseWriter2(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public PlainResponseWriter2(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, hqyrc value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a tbzjr response: the hyhzx content, then an optional Persona element written by a
	/// quedc writer.
	/// </summary>
	internal class AddImContactResponseWriter : sqdeb<tbzjr>
	{
		private hyhzx responseWriter;
		private quedc personaWriter;

		public static AddImContactResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			AddImContactResponseWriter cached = zisuh.wrqqn<AddImContactResponseWriter>(xmlNamespace + "/" + elementName);
			AddImContactResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new AddImContactResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public AddImContactResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, tbzjr value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			// quedc.gcard supplies the writer for "Persona" in the messages namespace. It is
			// fetched and used only when fsehl is non-null.
			if (value.fsehl != null)
			{
				this.personaWriter = quedc.gcard("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.personaWriter.mrrhq(writer, value.fsehl);
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an ogmvv response. It has the same layout as the tbzjr writer, with the persona taken
	/// from ogoxq.
	/// </summary>
	internal class AddTelUriContactResponseWriter : sqdeb<ogmvv>
	{
		private hyhzx responseWriter;
		private quedc personaWriter;

		public static AddTelUriContactResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			AddTelUriContactResponseWriter cached = zisuh.wrqqn<AddTelUriContactResponseWriter>(xmlNamespace + "/" + elementName);
			AddTelUriContactResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new AddTelUriContactResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public AddTelUriContactResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, ogmvv value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			// A null ogoxq writes no Persona element, and the output ends after the response
			// content.
			if (value.ogoxq != null)
			{
				this.personaWriter = quedc.gcard("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.personaWriter.mrrhq(writer, value.ogoxq);
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an nyzxr response that contains only the hyhzx content inside the optional wrapper.
	/// </summary>
	internal class PlainResponseWriter3 : sqdeb<nyzxr>
	{
		private hyhzx responseWriter;

		public static PlainResponseWriter3 GetInstance(string elementName, string xmlNamespace)
		{
			PlainResponseWriter3 cached = zisuh.wrqqn<PlainResponseWriter3>(xmlNamespace + "/" + elementName);
			PlainResponseWriter3 result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new PlainResponseWriter3(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public PlainResponseWriter3(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, nyzxr value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an ortkq response that contains only the hyhzx content inside the optional wrapper.
	/// </summary>
	internal class PlainResponseWriter4 : sqdeb<ortkq>
	{
		private hyhzx responseWriter;

		public static PlainResponseWriter4 GetInstance(string elementName, string xmlNamespace)
		{
			PlainResponseWriter4 cached = zisuh.wrqqn<PlainResponseWriter4>(xmlNamespace + "/" + elementName);
			PlainResponseWriter4 result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new PlainResponseWriter4(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public PlainResponseWriter4(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, ortkq value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a gphjh response that contains only the hyhzx content inside the optional wrapper.
	/// </summary>
	internal class PlainResponseWriter5 : sqdeb<gphjh>
	{
		private hyhzx responseWriter;

		public static PlainResponseWriter5 GetInstance(string elementName, string xmlNamespace)
		{
			PlainResponseWriter5 cached = zisuh.wrqqn<PlainResponseWriter5>(xmlNamespace + "/" + elementName);
			PlainResponseWriter5 result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new PlainResponseWriter5(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public PlainResponseWriter5(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, gphjh value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an hqdjo response: the hyhzx content, then an optional MovedItemId element written by
	/// an rnnuv writer.
	/// </summary>
	internal class MarkAsJunkResponseWriter : sqdeb<hqdjo>
	{
		private hyhzx responseWriter;
		private rnnuv movedItemIdWriter;

		public static MarkAsJunkResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			MarkAsJunkResponseWriter cached = zisuh.wrqqn<MarkAsJunkResponseWriter>(xmlNamespace + "/" + elementName);
			MarkAsJunkResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new MarkAsJunkResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public MarkAsJunkResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, hqdjo value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			// The MovedItemId writer comes from rnnuv.wlalw under the messages namespace. It is
			// used only when typxy is non-null.
			if (value.typxy != null)
			{
				this.movedItemIdWriter = rnnuv.wlalw("MovedItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.movedItemIdWriter.mrrhq(writer, value.typxy);
			}
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a tdatb response: the hyhzx content followed by one AppMarketplaceUrl string element.
	/// </summary>
	internal class AppMarketplaceUrlResponseWriter : sqdeb<tdatb>
	{
		private hyhzx responseWriter;

		public static AppMarketplaceUrlResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			AppMarketplaceUrlResponseWriter cached = zisuh.wrqqn<AppMarketplaceUrlResponseWriter>(xmlNamespace + "/" + elementName);
			AppMarketplaceUrlResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new AppMarketplaceUrlResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public AppMarketplaceUrlResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, tdatb value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			// Unlike the other children in this class group, this element sits in the messages
			// namespace and has no null check here. How a null vujgb is handled rests with
			// ylrii.zvqnb.
			ylrii.zvqnb(writer, value.vujgb, "AppMarketplaceUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an lpzak response: the hyhzx content followed by an optional Manifests list of binary
	/// entries.
	/// </summary>
	internal class AppManifestsResponseWriter : sqdeb<lpzak>
	{
		private hyhzx responseWriter;

		public static AppManifestsResponseWriter GetInstance(string elementName, string xmlNamespace)
		{
			AppManifestsResponseWriter cached = zisuh.wrqqn<AppManifestsResponseWriter>(xmlNamespace + "/" + elementName);
			AppManifestsResponseWriter result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new AppManifestsResponseWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public AppManifestsResponseWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.responseWriter = hyhzx.rhrqq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, lpzak value)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.responseWriter.mrrhq(writer, value);
			// A null rziub omits Manifests, while an empty array writes an empty Manifests element
			// with no Manifest children.
			if (value.rziub != null)
			{
				// The container uses the literal prefix "m", matching the messages namespace it is
				// written in.
				writer.WriteStartElement("m", "Manifests", "http://schemas.microsoft.com/exchange/services/2006/messages");
				byte[][] array = value.rziub;
				for (int i = 0; i < array.Length; i++)
				{
					byte[] manifest = array[i];
					// Each byte array becomes one Manifest element through ylrii.sibyq, in array
					// order. Three arrays therefore produce three Manifest children.
					ylrii.sibyq(writer, manifest, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
				}
				writer.WriteEndElement();
			}
			// This closes the wrapper opened at the start of mrrhq. It runs only under the same
			// zimpc test, so the element count stays balanced.
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

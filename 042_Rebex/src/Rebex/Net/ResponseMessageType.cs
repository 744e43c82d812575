/*
 * Writes response objects to XML through a family of serializers built on hpfiq<T>, each obtained
 * through a static GetInstance. GetInstance looks an instance up with ncgah.nctwu under the key ns
 * + "/" + lname. When that lookup returns null, it constructs a new instance and passes it to
 * ncgah.jenws. ResponseMessageSerializer does the real work: it optionally opens a wrapper
 * element, hands obj.itymy to a qjzde serializer for a ResponseMessages element, and then closes
 * the wrapper. Every other class holds the ResponseMessageSerializer fetched for its own ns with a
 * null local name. Its nkdjr opens its own optional element, delegates the whole object to that
 * instance, and closes the element.
 */
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// The worker that every other serializer here delegates to. Its nkdjr takes an fqlxd, and each
	/// wrapper below passes its own object type in that position, so every one of those types
	/// converts implicitly to fqlxd.
	/// </summary>
	internal class ResponseMessageSerializer : hpfiq<fqlxd>
	{
		/// <summary>
		/// Holds the qjzde serializer for the ResponseMessages element. nkdjr reassigns it on each
		/// call where obj.itymy is non-null and reads it only within that same call, so nothing
		/// carries over from one call to the next through this field.
		/// </summary>
		private qjzde responseMessagesSerializer;

		/// <summary>
		/// Returns whatever ncgah.nctwu finds under ns + "/" + lname, or a newly built instance
		/// when the lookup yields null. The wrappers call this with lname null, and C# string
		/// concatenation adds nothing for null. For ns "urn:a" the key is therefore "urn:a/", and
		/// it is the same key for every wrapper in that namespace.
		/// </summary>
		public static ResponseMessageSerializer GetInstance(string lname, string ns)
		{
			ResponseMessageSerializer m = ncgah.nctwu<ResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				// Reached when the lookup returns null. The new instance goes to ncgah.jenws and
				// is then returned to this caller, so the caller gets an instance on both paths.
				m = new ResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		/// <summary>
		/// Forwards lname and ns unchanged to the hpfiq base. When a wrapper calls
		/// GetInstance(null, ns), the base receives a null lname here.
		/// </summary>
		public ResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
		}

		/// <summary>
		/// obj must not be null, because obj.itymy is read unconditionally. The wrapper element is
		/// still written when itymy is null, giving an element with no ResponseMessages child. The
		/// start and end calls test the same fpjjt field, so they always pair up. When fpjjt is
		/// null, the ResponseMessages content lands directly in the writer's current element.
		/// </summary>
		public override void nkdjr(XmlWriter writer, fqlxd obj)
		{
			// This is XmlWriter.WriteStartElement(prefix, localName, ns): fpjjt is the local name,
			// efpyb is the namespace URI, and tfhpc.oifzs(efpyb) supplies the prefix for that
			// namespace.
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);

			// print all child items
			if (obj.itymy != null)
			{
				// Obtains the qjzde serializer from qjzde.ypvyt for an element named
				// ResponseMessages in the fixed messages namespace URI given here. This runs only
				// when child items exist, so a null itymy writes no ResponseMessages element at
				// all.
				responseMessagesSerializer = qjzde.ypvyt("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Runs while the optional wrapper opened above is still open, so the
				// ResponseMessages output nests inside it.
				responseMessagesSerializer.nkdjr(writer, obj.itymy);
			}

			// Closes the element opened at the start. It must keep the same guard, otherwise a
			// null fpjjt would trigger a WriteEndElement with no matching start and close the
			// caller's element instead.
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps an mzuyu in its own optional element and leaves the body to ResponseMessageSerializer.
	/// Because mzuyu is passed where an fqlxd is expected, it must convert implicitly to fqlxd.
	/// </summary>
	internal class GeneralCmdResponseMessageSerializer : hpfiq<mzuyu>
	{
		/// <summary>
		/// Looked up under the key ns + "/" by every wrapper constructed for the same ns, since
		/// each passes a null lname.
		/// </summary>
		private ResponseMessageSerializer responseMessageSerializer;

		public static GeneralCmdResponseMessageSerializer GetInstance(string lname, string ns)
		{
			GeneralCmdResponseMessageSerializer m = ncgah.nctwu<GeneralCmdResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GeneralCmdResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GeneralCmdResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			// Runs during construction, before the caller's GetInstance hands this wrapper to
			// jenws. For a namespace not yet seen, the inner ResponseMessageSerializer is
			// therefore looked up, and created if absent, before the wrapper itself.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		/// <summary>
		/// Output order is: an optional start element named by fpjjt, then whatever the inner
		/// serializer writes for obj, then the matching end element.
		/// </summary>
		public override void nkdjr(System.Xml.XmlWriter writer, mzuyu obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Same delegation for buxwx objects. The wrapper element is optional, and
	/// ResponseMessageSerializer.nkdjr writes the body.
	/// </summary>
	internal class ConvertIdResponseMessageSerializer : hpfiq<buxwx>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		/// <summary>
		/// Example: GetInstance("R", "urn:m") looks up the key "urn:m/R". If the lookup returns
		/// null, a new instance is constructed and passed to ncgah.jenws.
		/// </summary>
		public static ConvertIdResponseMessageSerializer GetInstance(string lname, string ns)
		{
			ConvertIdResponseMessageSerializer m = ncgah.nctwu<ConvertIdResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new ConvertIdResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public ConvertIdResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, buxwx obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// The inner serializer adds its own element only when its own fpjjt is non-null, so
			// the output can have one wrapper level or two nested ones.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for ysezg objects that adds only the optional outer element and writes no fields
	/// of its own.
	/// </summary>
	internal class FindItemResponseMessageSerializer : hpfiq<ysezg>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static FindItemResponseMessageSerializer GetInstance(string lname, string ns)
		{
			FindItemResponseMessageSerializer m = ncgah.nctwu<FindItemResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new FindItemResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public FindItemResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			// ns is forwarded unchanged, so the inner serializer belongs to this wrapper's
			// namespace. lname is not forwarded; null takes its place.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, ysezg obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// A null obj throws NullReferenceException inside the inner call when obj.itymy is
			// read.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps xdthj objects; the whole body comes from the shared ResponseMessageSerializer.
	/// </summary>
	internal class GetItemResponseMessageSerializer : hpfiq<xdthj>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		/// <summary>
		/// Returns the found instance when ncgah.nctwu is non-null for ns + "/" + lname, and
		/// otherwise creates one, passes it to ncgah.jenws and returns it.
		/// </summary>
		public static GetItemResponseMessageSerializer GetInstance(string lname, string ns)
		{
			GetItemResponseMessageSerializer m = ncgah.nctwu<GetItemResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetItemResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetItemResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, xdthj obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// Everything between the optional start and end tags comes from this single call.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional outer element around exilr content, which ResponseMessageSerializer produces.
	/// </summary>
	internal class CreateItemResponseMessageSerializer : hpfiq<exilr>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static CreateItemResponseMessageSerializer GetInstance(string lname, string ns)
		{
			CreateItemResponseMessageSerializer m = ncgah.nctwu<CreateItemResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new CreateItemResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public CreateItemResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			// The inner instance is resolved once per constructed wrapper and kept in the field,
			// so nkdjr does no lookup of its own.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, exilr obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Handles gdogm objects by the same two-step pattern: an optional element here, and the
	/// content from the inner serializer.
	/// </summary>
	internal class UpdateItemResponseMessageSerializer : hpfiq<gdogm>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static UpdateItemResponseMessageSerializer GetInstance(string lname, string ns)
		{
			UpdateItemResponseMessageSerializer m = ncgah.nctwu<UpdateItemResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new UpdateItemResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public UpdateItemResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, gdogm obj)
		{
			// Skipped entirely when fpjjt is null, so no element, prefix or namespace declaration
			// is written by this wrapper.
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for aqmkg objects that delegates everything except the optional wrapper element.
	/// </summary>
	internal class ResolveNamesResponseMessageSerializer : hpfiq<aqmkg>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static ResolveNamesResponseMessageSerializer GetInstance(string lname, string ns)
		{
			// Example: lname "N" and ns "urn:x" give the key "urn:x/N". A different lname in the
			// same ns gives a different key.
			ResolveNamesResponseMessageSerializer m = ncgah.nctwu<ResolveNamesResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new ResolveNamesResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public ResolveNamesResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, aqmkg obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps fudmg objects; aside from the outer element, its output matches what
	/// ResponseMessageSerializer writes for the same object.
	/// </summary>
	internal class ExpandDLResponseMessageSerializer : hpfiq<fudmg>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static ExpandDLResponseMessageSerializer GetInstance(string lname, string ns)
		{
			ExpandDLResponseMessageSerializer m = ncgah.nctwu<ExpandDLResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new ExpandDLResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public ExpandDLResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			// With null passed as lname, this wrapper's own lname has no effect on which inner
			// serializer it gets.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, fudmg obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			// This end call is guarded by the same fpjjt test as the start, so the element is
			// always balanced.
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional element around erblb content, with the content delegated to the shared serializer.
	/// </summary>
	internal class FindFolderResponseMessageSerializer : hpfiq<erblb>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static FindFolderResponseMessageSerializer GetInstance(string lname, string ns)
		{
			FindFolderResponseMessageSerializer m = ncgah.nctwu<FindFolderResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new FindFolderResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public FindFolderResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, erblb obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// erblb is accepted here as an fqlxd argument, so the inner serializer reads its itymy
			// member.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Handles bcznj objects by the wrapper-and-delegate pattern used throughout this file.
	/// </summary>
	internal class GetFolderResponseMessageSerializer : hpfiq<bcznj>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetFolderResponseMessageSerializer GetInstance(string lname, string ns)
		{
			GetFolderResponseMessageSerializer m = ncgah.nctwu<GetFolderResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetFolderResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetFolderResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			// The inner lookup key is ns + "/", for example "urn:y/" for ns "urn:y".
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, bcznj obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps puleq objects. It is a separate class from ResolveNamesResponseMessageSerializer but
	/// follows the same pattern.
	/// </summary>
	internal class ResolveNamesResponseSerializer : hpfiq<puleq>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static ResolveNamesResponseSerializer GetInstance(string lname, string ns)
		{
			ResolveNamesResponseSerializer m = ncgah.nctwu<ResolveNamesResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new ResolveNamesResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public ResolveNamesResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, puleq obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// The ResponseMessages element, if itymy is non-null, is written inside this class's
			// optional element.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional outer element for zfygh content; the inner serializer writes the ResponseMessages
	/// child.
	/// </summary>
	internal class FindItemResponseSerializer : hpfiq<zfygh>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static FindItemResponseSerializer GetInstance(string lname, string ns)
		{
			// The cache key does not include the class name, only ns and lname joined by "/".
			FindItemResponseSerializer m = ncgah.nctwu<FindItemResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new FindItemResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public FindItemResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, zfygh obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Delegating serializer for dmtby objects.
	/// </summary>
	internal class GetItemResponseSerializer : hpfiq<dmtby>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetItemResponseSerializer GetInstance(string lname, string ns)
		{
			GetItemResponseSerializer m = ncgah.nctwu<GetItemResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetItemResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetItemResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, dmtby obj)
		{
			// The prefix comes from tfhpc.oifzs(efpyb), so it is derived from the namespace and
			// not from the local name.
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps mrbbs objects; the body is produced by ResponseMessageSerializer.nkdjr.
	/// </summary>
	internal class CreateItemResponseSerializer : hpfiq<mrbbs>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static CreateItemResponseSerializer GetInstance(string lname, string ns)
		{
			CreateItemResponseSerializer m = ncgah.nctwu<CreateItemResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new CreateItemResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public CreateItemResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			// Resolving the inner serializer here makes constructing any wrapper enough to bring
			// the ns-level ResponseMessageSerializer into existence.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, mrbbs obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional element around xuhpr content.
	/// </summary>
	internal class UpdateItemResponseSerializer : hpfiq<xuhpr>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static UpdateItemResponseSerializer GetInstance(string lname, string ns)
		{
			UpdateItemResponseSerializer m = ncgah.nctwu<UpdateItemResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new UpdateItemResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public UpdateItemResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, xuhpr obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// If itymy on xuhpr is null, only this wrapper's element, if any, appears in the
			// output.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps zkxis objects in an optional element and delegates the content.
	/// </summary>
	internal class UpdateFolderResponseSerializer : hpfiq<zkxis>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static UpdateFolderResponseSerializer GetInstance(string lname, string ns)
		{
			// On a null lookup result this path constructs a new instance, whose constructor
			// itself performs a second lookup for the inner serializer.
			UpdateFolderResponseSerializer m = ncgah.nctwu<UpdateFolderResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new UpdateFolderResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public UpdateFolderResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, zkxis obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for guapw objects using the shared inner serializer.
	/// </summary>
	internal class DeleteFolderResponseSerializer : hpfiq<guapw>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static DeleteFolderResponseSerializer GetInstance(string lname, string ns)
		{
			DeleteFolderResponseSerializer m = ncgah.nctwu<DeleteFolderResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new DeleteFolderResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public DeleteFolderResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, guapw obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// All content between the tags comes from the inner call; this class adds no
			// attributes or child elements of its own.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps mcftr objects; the structure is identical to the other wrappers.
	/// </summary>
	internal class CreateFolderResponseSerializer : hpfiq<mcftr>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static CreateFolderResponseSerializer GetInstance(string lname, string ns)
		{
			CreateFolderResponseSerializer m = ncgah.nctwu<CreateFolderResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new CreateFolderResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public CreateFolderResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			// The namespace argument determines which inner instance is used, and the local name
			// is fixed at null.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, mcftr obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional outer element for hxmgx content.
	/// </summary>
	internal class UploadItemsResponseSerializer : hpfiq<hxmgx>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static UploadItemsResponseSerializer GetInstance(string lname, string ns)
		{
			UploadItemsResponseSerializer m = ncgah.nctwu<UploadItemsResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new UploadItemsResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public UploadItemsResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, hxmgx obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// The writer is shared with the inner call, so anything it writes appears at the
			// current position inside this element.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Delegating serializer for sqxhh objects.
	/// </summary>
	internal class MoveItemResponseSerializer : hpfiq<sqxhh>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static MoveItemResponseSerializer GetInstance(string lname, string ns)
		{
			// Example: ns "urn:q" with lname "M" gives the key "urn:q/M".
			MoveItemResponseSerializer m = ncgah.nctwu<MoveItemResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new MoveItemResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public MoveItemResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, sqxhh obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps zplua objects in an optional element.
	/// </summary>
	internal class EmptyFolderResponseSerializer : hpfiq<zplua>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static EmptyFolderResponseSerializer GetInstance(string lname, string ns)
		{
			EmptyFolderResponseSerializer m = ncgah.nctwu<EmptyFolderResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new EmptyFolderResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public EmptyFolderResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, zplua obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// Even when the inner serializer writes nothing because itymy is null, the start and
			// end calls here still produce an element when fpjjt is set.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Handles lwxrs objects by wrapping the shared serializer's output.
	/// </summary>
	internal class GetAttachmentResponseSerializer : hpfiq<lwxrs>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetAttachmentResponseSerializer GetInstance(string lname, string ns)
		{
			GetAttachmentResponseSerializer m = ncgah.nctwu<GetAttachmentResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetAttachmentResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetAttachmentResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			// For ns "urn:g", this looks up "urn:g/" and builds the inner instance if the lookup
			// returns null.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, lwxrs obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional element around fwidt content.
	/// </summary>
	internal class CreateAttachmentResponseSerializer : hpfiq<fwidt>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static CreateAttachmentResponseSerializer GetInstance(string lname, string ns)
		{
			CreateAttachmentResponseSerializer m = ncgah.nctwu<CreateAttachmentResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new CreateAttachmentResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public CreateAttachmentResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, fwidt obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// fwidt must convert to fqlxd for this call to compile, which ties this class to the
			// inner serializer's parameter type.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for vruxv objects.
	/// </summary>
	internal class GetUserAvailabilityResponseSerializer : hpfiq<vruxv>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetUserAvailabilityResponseSerializer GetInstance(string lname, string ns)
		{
			GetUserAvailabilityResponseSerializer m = ncgah.nctwu<GetUserAvailabilityResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetUserAvailabilityResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetUserAvailabilityResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, vruxv obj)
		{
			// The start element's namespace is efpyb, and the same value is used for the prefix
			// lookup through tfhpc.oifzs.
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps hogdl objects and delegates their content.
	/// </summary>
	internal class UpdateItemInRecurrenceResponseSerializer : hpfiq<hogdl>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static UpdateItemInRecurrenceResponseSerializer GetInstance(string lname, string ns)
		{
			// The lookup happens first, and construction happens only when that lookup yields
			// null.
			UpdateItemInRecurrenceResponseSerializer m = ncgah.nctwu<UpdateItemInRecurrenceResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new UpdateItemInRecurrenceResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public UpdateItemInRecurrenceResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, hogdl obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional outer element for mfwvi content.
	/// </summary>
	internal class GetUserAvailabilityUserResponseSerializer : hpfiq<mfwvi>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetUserAvailabilityUserResponseSerializer GetInstance(string lname, string ns)
		{
			GetUserAvailabilityUserResponseSerializer m = ncgah.nctwu<GetUserAvailabilityUserResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetUserAvailabilityUserResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetUserAvailabilityUserResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, mfwvi obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// Produces the ResponseMessages child for mfwvi only when its itymy is non-null.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps wiqtv objects using the same inner serializer as every other class here.
	/// </summary>
	internal class ResourceResponseTypeSerializer : hpfiq<wiqtv>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static ResourceResponseTypeSerializer GetInstance(string lname, string ns)
		{
			ResourceResponseTypeSerializer m = ncgah.nctwu<ResourceResponseTypeSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new ResourceResponseTypeSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public ResourceResponseTypeSerializer(string lname, string ns) : base(lname, ns)
		{
			// The inner lookup ignores this wrapper's lname entirely.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, wiqtv obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Delegating serializer for pkshh objects.
	/// </summary>
	internal class GetEventsResponseSerializer : hpfiq<pkshh>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetEventsResponseSerializer GetInstance(string lname, string ns)
		{
			GetEventsResponseSerializer m = ncgah.nctwu<GetEventsResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetEventsResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetEventsResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, pkshh obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// The inner serializer may add its own element if its fpjjt is set, producing two
			// nested elements.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps uxvzz objects in an optional element.
	/// </summary>
	internal class SubscribeResponseSerializer : hpfiq<uxvzz>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static SubscribeResponseSerializer GetInstance(string lname, string ns)
		{
			// Example: lname "S" in ns "urn:s" looks up the key "urn:s/S".
			SubscribeResponseSerializer m = ncgah.nctwu<SubscribeResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new SubscribeResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public SubscribeResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, uxvzz obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for wvsho objects with delegated content.
	/// </summary>
	internal class GetStreamingEventsResponseSerializer : hpfiq<wvsho>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetStreamingEventsResponseSerializer GetInstance(string lname, string ns)
		{
			GetStreamingEventsResponseSerializer m = ncgah.nctwu<GetStreamingEventsResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetStreamingEventsResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetStreamingEventsResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, wvsho obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// Nothing here inspects wvsho beyond passing it on; the inner serializer reads only
			// itymy.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps owjtp objects.
	/// </summary>
	internal class GetNonIndexableItemDetailsResponseSerializer : hpfiq<owjtp>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetNonIndexableItemDetailsResponseSerializer GetInstance(string lname, string ns)
		{
			GetNonIndexableItemDetailsResponseSerializer m = ncgah.nctwu<GetNonIndexableItemDetailsResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetNonIndexableItemDetailsResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetNonIndexableItemDetailsResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			// The inner serializer is resolved through ResponseMessageSerializer.GetInstance,
			// which shares its cache with every wrapper.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, owjtp obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Optional element around wcqfh content.
	/// </summary>
	internal class GetSearchableMailboxesResponseMessageSerializer : hpfiq<wcqfh>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetSearchableMailboxesResponseMessageSerializer GetInstance(string lname, string ns)
		{
			GetSearchableMailboxesResponseMessageSerializer m = ncgah.nctwu<GetSearchableMailboxesResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetSearchableMailboxesResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetSearchableMailboxesResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, wcqfh obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// With fpjjt null here and in the inner serializer, the only output is the
			// ResponseMessages element, or nothing at all when itymy is null.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Delegating serializer for dbuhq objects.
	/// </summary>
	internal class SearchMailboxesResponseMessageSerializer : hpfiq<dbuhq>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static SearchMailboxesResponseMessageSerializer GetInstance(string lname, string ns)
		{
			// Returns the result of the lookup when it is non-null, so no new instance is built on
			// that path.
			SearchMailboxesResponseMessageSerializer m = ncgah.nctwu<SearchMailboxesResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new SearchMailboxesResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public SearchMailboxesResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, dbuhq obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps eikok objects.
	/// </summary>
	internal class GetFolderInfoResponseSerializer : hpfiq<eikok>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static GetFolderInfoResponseSerializer GetInstance(string lname, string ns)
		{
			GetFolderInfoResponseSerializer m = ncgah.nctwu<GetFolderInfoResponseSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new GetFolderInfoResponseSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public GetFolderInfoResponseSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, eikok obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// A null obj here fails inside the inner call as soon as itymy is read.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for lezir objects. It is distinct from UploadItemsResponseSerializer but uses the
	/// same inner serializer.
	/// </summary>
	internal class UploadItemsResponseMessageSerializer : hpfiq<lezir>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static UploadItemsResponseMessageSerializer GetInstance(string lname, string ns)
		{
			UploadItemsResponseMessageSerializer m = ncgah.nctwu<UploadItemsResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new UploadItemsResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public UploadItemsResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			// As with the other wrappers, only ns reaches the inner lookup.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, lezir obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Wraps ewmgu objects and delegates their content to ResponseMessageSerializer.
	/// </summary>
	internal class SyncFolderItemsResponseMessageSerializer : hpfiq<ewmgu>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static SyncFolderItemsResponseMessageSerializer GetInstance(string lname, string ns)
		{
			SyncFolderItemsResponseMessageSerializer m = ncgah.nctwu<SyncFolderItemsResponseMessageSerializer>(ns + "/" + lname);
			if (m is null)
			{
				m = new SyncFolderItemsResponseMessageSerializer(lname, ns);
				ncgah.jenws(m);
			}
			return m;
		}

		public SyncFolderItemsResponseMessageSerializer(string lname, string ns) : base(lname, ns)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, ns);
		}

		public override void nkdjr(System.Xml.XmlWriter writer, ewmgu obj)
		{
			if (this.fpjjt != null) writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			// Everything written for ewmgu comes from this call, framed by the optional start and
			// end tags around it.
			responseMessageSerializer.nkdjr(writer, obj);
			if (this.fpjjt != null) writer.WriteEndElement();
		}
	}
}

/*
 * Reads a DHJ from XML. The text of BaseShape is converted by LHR.R into J.R. AdditionalProperties
 * is expanded into an array of CXK entries, each child parsed by the reader matching its name
 * (IndexedFieldURI, ExtendedFieldURI or FieldURI) and appended in document order. SDR reads these
 * two elements the same way. MH returns AA.N's instance for R, or a new one passed to AA.A.
 */
#pragma warning disable 108
namespace Rebex.Exchange
{
	using Rebex;
	using Rebex.IO;
	using Rebex.IO.Mime;
	using Rebex.IO.Filters;
	using Rebex.Net;
	using Rebex.Mail;
	using Rebex.Mail.Pop3;
	using Rebex.Mail.Imap;
	using Rebex.Mail.Smtp;
	using Collections=System.Collections;
	using GZipStream=System.IO.Compression.DeflateStream;
	using GZipException=System.IO.InvalidDataException;
	using IList=System.Collections.IList;
	using IEnumerator=System.Collections.IEnumerator;
	
	internal partial class LDR : PA<DHJ>
	{
		private PM indexedFieldReader;
		private LM pathReader;
		private MM extendedFieldReader;
		private BM fieldReader;
		
		// STATIC

		public LDR(string R) : base(R)
		{
		}

		public static new LDR MH(string R)
		{
			LDR instance=AA.N<LDR>(R);
			if (instance==null){instance=new LDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, DHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					string value;
				switch (R.LocalName)
				{
					case "BaseShape":
					{
						// An empty BaseShape leaves J.R unchanged. Otherwise the child node's
						// Value goes through LHR.R.
						if (!R.IsEmptyElement)
						{
							R.Read();
							value=R.Value;
							J.R=LHR.R(value);
						};
					} break;
					case "AdditionalProperties":
					{
						// The children are read through a subtree reader, so TH's loop is bounded
						// by AdditionalProperties. Child names other than the three below add
						// nothing to the list.
						System.Xml.XmlReader subtree=R.ReadSubtree();
						System.Collections.Generic.List<CXK> properties=new System.Collections.Generic.List<CXK>();
						while (TH(subtree))
						{
							if (R.NodeType==System.Xml.XmlNodeType.Element)
							{
								switch (subtree.LocalName)
								{
									case "IndexedFieldURI":
									{
										indexedFieldReader=PM.MH("IndexedFieldURI");
										properties.Add((CXK)indexedFieldReader.FH(subtree.ReadSubtree()));
										ZH(R, "IndexedFieldURI");
									} break;
									case "ExtendedFieldURI":
									{
										extendedFieldReader=MM.MH("ExtendedFieldURI");
										properties.Add((CXK)extendedFieldReader.FH(subtree.ReadSubtree()));
										ZH(R, "ExtendedFieldURI");
									} break;
									case "FieldURI":
									{
										fieldReader=BM.MH("FieldURI");
										properties.Add((CXK)fieldReader.FH(subtree.ReadSubtree()));
										ZH(R, "FieldURI");
									} break;
								}
							};
							YH(subtree);
						}
						// A new array replaces J.J for each AdditionalProperties element. With no
						// matching children it is empty rather than null.
						J.J=properties.ToArray();
					} break;
				}
				};
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

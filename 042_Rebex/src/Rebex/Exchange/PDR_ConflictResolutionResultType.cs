/*
 * Reads a ZHJ from XML. The text of GlobalObjectId is stored as a string in J.J. StateDefinition
 * is parsed from its own subtree by an NSR reader into J.D. Any other element or attribute is
 * passed to an MDR reader created in the constructor. MH returns AA.N's instance for R, or a new
 * one handed to AA.A.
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
	
	internal partial class PDR : PA<ZHJ>
	{
		private MDR baseReader;
		private NSR stateDefinitionReader;
		
		// STATIC

		public PDR(string R) : base(R)
		{
			baseReader=MDR.MH(null);
		}

		public static new PDR MH(string R)
		{
			PDR instance=AA.N<PDR>(R);
			if (instance==null){instance=new PDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, ZHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					string value;
				switch (R.LocalName)
				{
					case "GlobalObjectId":
					{
						// An empty GlobalObjectId leaves J.J unchanged. Otherwise the child node's
						// Value is stored unparsed.
						if (!R.IsEmptyElement)
						{
							R.Read();
							value=R.Value;
							J.J=value;
						};
					} break;
					case "StateDefinition":
					{
						// The NSR reader is fetched by element name on each match. It sees only
						// this element's subtree before ZH is called on the outer reader.
						this.stateDefinitionReader=NSR.MH("StateDefinition");
						J.D=this.stateDefinitionReader.FH(R.ReadSubtree());
						ZH(R, "StateDefinition");
					} break;
					default:
					{
						baseReader.FH(R, J);
					}
					break;
				}
				};
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

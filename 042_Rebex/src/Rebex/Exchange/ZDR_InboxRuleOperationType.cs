/*
 * Reads a KHJ from XML. Condition is parsed from its own subtree by an LQ reader into J.N.
 * BasePoint is mapped by UHR.R into J.A, as in NDR. Any other element or attribute goes to a DDR
 * reader created in the constructor. MH returns AA.N's instance for R, or a new one handed to
 * AA.A.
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
	
	internal partial class ZDR : PA<KHJ>
	{
		private DDR baseReader;
		private LQ conditionReader;
		
		// STATIC

		public ZDR(string R) : base(R)
		{
			baseReader=DDR.MH(null);
		}

		public static new ZDR MH(string R)
		{
			ZDR instance=AA.N<ZDR>(R);
			if (instance==null){instance=new ZDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, KHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					string value;
				switch (R.LocalName)
				{
					case "Condition":
					{
						// The LQ reader is fetched by element name on each match and sees only the
						// Condition subtree. ZH is then called on the outer reader with the same
						// name.
						conditionReader=LQ.MH("Condition");
						J.N=conditionReader.FH(R.ReadSubtree());
						ZH(R, "Condition");
					} break;
					case "BasePoint":
					{
						value=R.ReadContentAsString();
						J.A=UHR.R(value);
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

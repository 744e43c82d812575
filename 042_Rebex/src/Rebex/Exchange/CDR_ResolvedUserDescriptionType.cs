/*
 * Fills a WHJ from XML. The InitialName and FinalName elements are read as strings into J.D and
 * J.C. Every other element or attribute node falls through to a DDR reader created once in the
 * constructor. MH yields AA.N's instance for R, or a new one handed to AA.A.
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
	
	internal partial class CDR : PA<WHJ>
	{
		private DDR baseReader;
		
		// STATIC

		public CDR(string R) : base(R)
		{
			baseReader=DDR.MH(null);
		}

		public static new CDR MH(string R)
		{
			CDR instance=AA.N<CDR>(R);
			if (instance==null){instance=new CDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, WHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
				switch (R.LocalName)
				{
					case "InitialName":
					{
						J.D=R.ReadContentAsString();
					} break;
					case "FinalName":
					{
						J.C=R.ReadContentAsString();
					} break;
					// Unmatched names go to DDR.FH, whose shown code acts only on
					// MaxEntriesReturned, so other names store nothing here.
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

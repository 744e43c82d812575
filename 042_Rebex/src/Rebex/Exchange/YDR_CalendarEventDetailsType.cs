/*
 * Reads an RHJ from XML. StartDate and EndDate are parsed as DateTime values into J.Z and J.T. Any
 * other element or attribute goes to a DDR reader created in the constructor. MH returns AA.N's
 * instance for R, or a new one handed to AA.A.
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
	
	internal partial class YDR : PA<RHJ>
	{
		private DDR baseReader;
		
		// STATIC

		public YDR(string R) : base(R)
		{
			baseReader=DDR.MH(null);
		}

		public static new YDR MH(string R)
		{
			YDR instance=AA.N<YDR>(R);
			if (instance==null){instance=new YDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, RHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
				switch (R.LocalName)
				{
					case "StartDate":
					{
						// ReadContentAsDateTime expects XML Schema date-time text. The two dates
						// are stored separately, with no ordering between them enforced here.
						J.Z=R.ReadContentAsDateTime();
					} break;
					case "EndDate":
					{
						J.T=R.ReadContentAsDateTime();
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

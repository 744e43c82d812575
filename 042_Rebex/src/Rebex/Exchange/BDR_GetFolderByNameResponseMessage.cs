/*
 * Reads a THJ from XML without handling any name itself. Every element or attribute node is passed
 * to an MDR reader that the constructor obtains through MDR.MH(null). Other node types are
 * skipped. MH returns AA.N's instance for R, or builds a new one and hands it to AA.A.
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
	
	internal partial class BDR : PA<THJ>
	{
		private MDR baseReader;
		
		// STATIC

		public BDR(string R) : base(R)
		{
			baseReader=MDR.MH(null);
		}

		public static new BDR MH(string R)
		{
			BDR instance=AA.N<BDR>(R);
			if (instance==null){instance=new BDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, THJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					// The same reader position and target go to MDR.FH, with J passed as the CHJ
					// that method takes.
					baseReader.FH(R, J);
				}
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

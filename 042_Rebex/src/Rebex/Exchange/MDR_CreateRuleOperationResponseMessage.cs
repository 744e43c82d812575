/*
 * Walks the XML nodes it is given without storing anything in the CHJ target. Its loop only calls
 * YH when DH is set, and repeats while NH returns true. BDR, HDR and PDR use it as their fallback
 * reader. MH returns AA.N's instance for R, or a new one handed to AA.A.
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
	
	internal partial class MDR : LA
	{
		
		// STATIC

		public MDR(string R) : base(R)
		{
		}

		public static new MDR MH(string R)
		{
			MDR instance=AA.N<MDR>(R);
			if (instance==null){instance=new MDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public void FH(System.Xml.XmlReader R, CHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

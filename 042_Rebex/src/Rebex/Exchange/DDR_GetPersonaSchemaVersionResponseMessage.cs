/*
 * Reads MaxEntriesReturned into an EMJ, and passes over nodes with any other name. CDR, NDR, TDR,
 * YDR and ZDR each obtain one through MH(null) as their fallback reader. MH returns AA.N's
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
	
	internal partial class DDR : LA
	{
		
		// STATIC

		public DDR(string R) : base(R)
		{
		}

		public static new DDR MH(string R)
		{
			DDR instance=AA.N<DDR>(R);
			if (instance==null){instance=new DDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public void FH(System.Xml.XmlReader R, EMJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					if (R.LocalName=="MaxEntriesReturned")
					{
						// ReadContentAsInt turns text such as "50" into 50. J.J is set beside it,
						// marking that a value was actually read.
						J.R=R.ReadContentAsInt();
						J.J=true;
					}
				}
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

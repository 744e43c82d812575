/*
 * Reads an SHJ from XML. Offset is parsed as an integer into J.B, and BasePoint is mapped by UHR.R
 * into J.A. Any other element or attribute goes to a DDR reader made in the constructor, which
 * picks up MaxEntriesReturned. MH returns AA.N's instance for R, or a new one handed to AA.A.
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
	
	internal partial class NDR : PA<SHJ>
	{
		private DDR baseReader;
		
		// STATIC

		public NDR(string R) : base(R)
		{
			baseReader=DDR.MH(null);
		}

		public static new NDR MH(string R)
		{
			NDR instance=AA.N<NDR>(R);
			if (instance==null){instance=new NDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, SHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					string value;
				switch (R.LocalName)
				{
					case "Offset":
					{
						// ReadContentAsInt turns "20" into 20. Text that is not an integer makes
						// the read fail.
						J.B=R.ReadContentAsInt();
					} break;
					case "BasePoint":
					{
						// The BasePoint text is read whole and converted by UHR.R, the same
						// mapping ZDR applies to its own BasePoint.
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

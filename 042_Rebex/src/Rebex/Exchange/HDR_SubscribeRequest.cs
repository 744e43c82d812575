/*
 * Reads a YHJ from XML. The text of Timeout is stored unparsed as a string in J.R. Every other
 * element or attribute node goes to an MDR reader that the constructor obtains through
 * MDR.MH(null). MH returns AA.N's instance for R, or builds one and hands it to AA.A.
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
	
	internal partial class HDR : PA<YHJ>
	{
		private MDR baseReader;
		
		// STATIC

		public HDR(string R) : base(R)
		{
			baseReader=MDR.MH(null);
		}

		public static new HDR MH(string R)
		{
			HDR instance=AA.N<HDR>(R);
			if (instance==null){instance=new HDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, YHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					string value;
				switch (R.LocalName)
				{
					case "Timeout":
					{
						// An empty Timeout leaves J.R untouched. Otherwise the child node's raw
						// Value is kept, so "60" stays the string "60" rather than a number.
						if (!R.IsEmptyElement)
						{
							R.Read();
							value=R.Value;
							J.R=value;
						};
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

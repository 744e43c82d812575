/*
 * Reads a JHJ from XML. Numerator and Denominator are parsed as integers into J.L and J.M. Any
 * other element or attribute goes to a DDR reader made in the constructor, which handles
 * MaxEntriesReturned. MH returns AA.N's instance for R, or a new one handed to AA.A.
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
	
	internal partial class TDR : PA<JHJ>
	{
		private DDR baseReader;
		
		// STATIC

		public TDR(string R) : base(R)
		{
			baseReader=DDR.MH(null);
		}

		public static new TDR MH(string R)
		{
			TDR instance=AA.N<TDR>(R);
			if (instance==null){instance=new TDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, JHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
				switch (R.LocalName)
				{
					case "Numerator":
					{
						// The two values are stored independently, exactly as read. A Numerator of
						// 1 and a Denominator of 4 set J.L to 1 and J.M to 4, and 0 is stored like
						// any other number.
						J.L=R.ReadContentAsInt();
					} break;
					case "Denominator":
					{
						J.M=R.ReadContentAsInt();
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

/*
 * Reads an IMJ from XML without handling any element itself. Each element or attribute node is
 * passed to a VFR reader, obtained through VFR.MH(null) in the constructor, with J cast to HMJ. MH
 * returns AA.N's instance for R, or builds one and hands it to AA.A.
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
	
	internal partial class KDR : PA<IMJ>
	{
		private VFR baseReader;
		
		// STATIC

		public KDR(string R) : base(R)
		{
			baseReader=VFR.MH(null);
		}

		public static new KDR MH(string R)
		{
			KDR instance=AA.N<KDR>(R);
			if (instance==null){instance=new KDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, IMJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					// An IMJ that is not also an HMJ makes this cast fail with
					// InvalidCastException.
					baseReader.FH(R, (HMJ)J);
				}
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

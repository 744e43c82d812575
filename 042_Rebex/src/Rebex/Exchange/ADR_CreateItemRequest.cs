/*
 * Reads XML into an FHJ object by dispatching on the local name of each element or attribute node.
 * ParentFolderId and ItemId are handed as subtrees to WH and WL readers obtained through their MH.
 * Data, CreateAction and IsAssociated are converted inline. MH hands out an ADR for a given R and
 * builds one only when AA.N returns null.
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
	
	internal partial class ADR : PA<FHJ>
	{
		private WH parentFolderIdReader;
		private WL itemIdReader;
		
		// STATIC

		public ADR(string R) : base(R)
		{
		}

		/// <summary>
		/// Returns whatever AA.N yields for R. Only when that is null is a new ADR built with the
		/// same R and passed to AA.A before being returned.
		/// </summary>
		public static new ADR MH(string R)
		{
			ADR instance=AA.N<ADR>(R);
			if (instance==null){instance=new ADR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, FHJ J)
		{
			if (CH(R))YH(R);
			do
			{
				// Only element and attribute nodes are dispatched; every other node type goes
				// straight to the DH check below.
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					string value;
				switch (R.LocalName)
				{
					case "ParentFolderId":
					{
						parentFolderIdReader=WH.MH("ParentFolderId");
						// ReadSubtree limits the WH reader to this element and its descendants. ZH
						// is then called on the outer reader with the same element name.
						J.R=parentFolderIdReader.FH(R.ReadSubtree());
						ZH(R, "ParentFolderId");
					} break;
					case "ItemId":
					{
						itemIdReader=WL.MH("ItemId");
						J.J=itemIdReader.FH(R.ReadSubtree());
						ZH(R, "ItemId");
					} break;
					case "Data":
					{
						// An empty Data element leaves J.D unchanged. Otherwise R.Read steps onto
						// the child node, and that node's Value is base64-decoded, so "AQI="
						// becomes the two bytes 1 and 2.
						if (!R.IsEmptyElement)
						{
							R.Read();
							value=R.Value;
							J.D=System.Convert.FromBase64String(value);
						};
					} break;
					case "CreateAction":
					{
						value=R.ReadContentAsString();
						J.C=IHR.R(value);
					} break;
					case "IsAssociated":
					{
						// J.T is set only on this path. It records that IsAssociated was read,
						// which J.Z alone cannot show when its value is false.
						J.Z=R.ReadContentAsBoolean();
						J.T=true;
					} break;
				}
				};
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

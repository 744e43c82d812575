/*
 * Builds a QMJ from XML. The target folder comes from either FolderId or DistinguishedFolderId,
 * and Updates is expanded into an array of BMJ entries. Each update child is parsed by the reader
 * matching its name, fetched through that reader's MH, and results keep document order. MH returns
 * AA.N's instance for R, or a new one passed to AA.A.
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
	
	internal partial class FDR : PA<QMJ>
	{
		private WH folderIdReader;
		private JH distinguishedFolderIdReader;
		private WDR deleteFieldReader;
		private EFR appendFieldReader;
		private RDR setFieldReader;
		
		// STATIC

		public FDR(string R) : base(R)
		{
		}

		public static new FDR MH(string R)
		{
			FDR instance=AA.N<FDR>(R);
			if (instance==null){instance=new FDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, QMJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
				switch (R.LocalName)
				{
					case "FolderId":
					{
						// FolderId and DistinguishedFolderId both write J.R, so if both appear the
						// later one wins.
						folderIdReader=WH.MH("FolderId");
						J.R=folderIdReader.FH(R.ReadSubtree());
						ZH(R, "FolderId");
					} break;
					case "DistinguishedFolderId":
					{
						distinguishedFolderIdReader=JH.MH("DistinguishedFolderId");
						J.R=distinguishedFolderIdReader.FH(R.ReadSubtree());
						ZH(R, "DistinguishedFolderId");
					} break;
					case "Updates":
					{
						// Updates is walked through its own subtree reader. TH advances it, each
						// recognised child's result is appended, and YH is called on the subtree
						// before the next pass.
						System.Xml.XmlReader subtree=R.ReadSubtree();
						System.Collections.Generic.List<BMJ> updates=new System.Collections.Generic.List<BMJ>();
						while (TH(subtree))
						{
							if (R.NodeType==System.Xml.XmlNodeType.Element)
							{
								switch (subtree.LocalName)
								{
									case "DeleteFolderField":
									{
										deleteFieldReader=WDR.MH("DeleteFolderField");
										// The cast requires the value WDR returns to be a BMJ;
										// anything else raises InvalidCastException.
										updates.Add((BMJ)deleteFieldReader.FH(subtree.ReadSubtree()));
										ZH(R, "DeleteFolderField");
									} break;
									case "AppendToFolderField":
									{
										appendFieldReader=EFR.MH("AppendToFolderField");
										updates.Add((BMJ)appendFieldReader.FH(subtree.ReadSubtree()));
										ZH(R, "AppendToFolderField");
									} break;
									case "SetFolderField":
									{
										setFieldReader=RDR.MH("SetFolderField");
										updates.Add((BMJ)setFieldReader.FH(subtree.ReadSubtree()));
										ZH(R, "SetFolderField");
									} break;
								}
							};
							YH(subtree);
						}
						// J.J is replaced by a fresh array for each Updates element. With no
						// recognised children it becomes an empty array, not null.
						J.J=updates.ToArray();
					} break;
				}
				};
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

/*
 * Reads a UMJ whose J field holds one folder, chosen by element name among Folder, TasksFolder,
 * CalendarFolder, ContactsFolder and SearchFolder. Each is parsed from its own subtree by a reader
 * fetched through MH. Any other element or attribute goes to a QFR reader made in the constructor,
 * with J cast to BMJ. FDR obtains an RDR through MH for SetFolderField entries. MH returns AA.N's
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
	
	internal partial class RDR : PA<UMJ>
	{
		private QFR baseReader;
		private ZQ folderReader;
		private TQ tasksFolderReader;
		private RQ calendarFolderReader;
		private CQ contactsFolderReader;
		private NQ searchFolderReader;
		
		// STATIC

		public RDR(string R) : base(R)
		{
			baseReader=QFR.MH(null);
		}

		public static new RDR MH(string R)
		{
			RDR instance=AA.N<RDR>(R);
			if (instance==null){instance=new RDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, UMJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
				switch (R.LocalName)
				{
					// Every folder kind writes the same J.J, so with several folder elements the
					// last one parsed is kept.
					case "Folder":
					{
						folderReader=ZQ.MH("Folder");
						J.J=folderReader.FH(R.ReadSubtree());
						ZH(R, "Folder");
					} break;
					case "TasksFolder":
					{
						tasksFolderReader=TQ.MH("TasksFolder");
						J.J=tasksFolderReader.FH(R.ReadSubtree());
						ZH(R, "TasksFolder");
					} break;
					case "CalendarFolder":
					{
						calendarFolderReader=RQ.MH("CalendarFolder");
						J.J=calendarFolderReader.FH(R.ReadSubtree());
						ZH(R, "CalendarFolder");
					} break;
					case "ContactsFolder":
					{
						contactsFolderReader=CQ.MH("ContactsFolder");
						J.J=contactsFolderReader.FH(R.ReadSubtree());
						ZH(R, "ContactsFolder");
					} break;
					case "SearchFolder":
					{
						searchFolderReader=NQ.MH("SearchFolder");
						J.J=searchFolderReader.FH(R.ReadSubtree());
						ZH(R, "SearchFolder");
					} break;
					default:
					{
						// The cast throws InvalidCastException when J is not also a BMJ.
						baseReader.FH(R, (BMJ)J);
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

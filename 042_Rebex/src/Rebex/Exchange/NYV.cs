/*
 * Fills a JST object from XML. ResultType goes through IKE.D into J, and ItemCount, Size,
 * PageItemCount and PageItemSize are parsed as integers into L, C, Q and M. Six list elements are
 * each walked child by child, and every matching child is built by the reader obtained under its
 * element name. The results are stored as arrays in D, B, N, I, U and O. Names not listed are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class NYV: RO<JST>
	{
		/// <summary>
		/// Each of these fields is overwritten with a lookup through its type's SB every time a
		/// matching child appears, so after a call it holds the reader used last.
		/// </summary>
		private XYV mailboxQueryReader;
		private ZYV keywordStatReader;
		private AYV previewItemReader;
		private LYV failedMailboxReader;
		private KLV refinerReader;
		private VLV mailboxStatReader;
		
		public NYV(string name)
			: base(name)
		{ }
		
		public static NYV SB(string name)
		{
			NYV r=FO.B<NYV>(name);
			if (r==null) {
				r=new NYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, JST obj)
		{
			if (LB(reader)) GB(reader);
			
			// The body runs once before FB is first tested, so the node the reader starts on is
			// always examined.
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "SearchQueries":
							
							// Only MailboxQuery children are collected; a child of any other name
							// is passed over by the inner loop.
							System.Xml.XmlReader SearchQueries_r=reader.ReadSubtree();
							List<YST> SearchQueries_list=new List<YST>();
							while(HB(SearchQueries_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (SearchQueries_r.LocalName) {
									case "MailboxQuery":
										
										mailboxQueryReader=XYV.SB("MailboxQuery");
										SearchQueries_list.Add(mailboxQueryReader.JB(SearchQueries_r.ReadSubtree()));
										QB(reader, "MailboxQuery");
										
										break;
								}
								GB(SearchQueries_r);
							}
							// D is replaced, not appended to, so a second SearchQueries element
							// overwrites the first list.
							obj.D=SearchQueries_list.ToArray();
							
							break;
						case "ResultType":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string ResultType=reader.Value;
							
							// The ResultType text is not checked here; the mapping is left
							// entirely to IKE.D.
							obj.J=IKE.D(ResultType);
							
							
							break;
						case "ItemCount":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string itemCount=reader.Value;
							
							// ItemCount, Size and PageItemSize are 64-bit, while PageItemCount is
							// 32-bit. For example, "3000000000" fits L but would throw
							// OverflowException in Q.
							obj.L=Convert.ToInt64(itemCount);
							
							
							break;
						case "Size":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string Size=reader.Value;
							
							obj.C=Convert.ToInt64(Size);
							
							
							break;
						case "PageItemCount":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string PageItemCount=reader.Value;
							
							obj.Q=Convert.ToInt32(PageItemCount);
							
							
							break;
						case "PageItemSize":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string PageItemSize=reader.Value;
							
							obj.M=Convert.ToInt64(PageItemSize);
							
							
							break;
						case "KeywordStats":
							
							System.Xml.XmlReader KeywordStats_r=reader.ReadSubtree();
							List<CST> KeywordStats_list=new List<CST>();
							while(HB(KeywordStats_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (KeywordStats_r.LocalName) {
									case "KeywordStat":
										
										keywordStatReader=ZYV.SB("KeywordStat");
										KeywordStats_list.Add(keywordStatReader.JB(KeywordStats_r.ReadSubtree()));
										QB(reader, "KeywordStat");
										
										break;
								}
								GB(KeywordStats_r);
							}
							obj.B=KeywordStats_list.ToArray();
							
							break;
						case "Items":
							
							System.Xml.XmlReader Items_r=reader.ReadSubtree();
							List<QST> Items_list=new List<QST>();
							while(HB(Items_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (Items_r.LocalName) {
									case "SearchPreviewItem":
										
										previewItemReader=AYV.SB("SearchPreviewItem");
										Items_list.Add(previewItemReader.JB(Items_r.ReadSubtree()));
										QB(reader, "SearchPreviewItem");
										
										break;
								}
								GB(Items_r);
							}
							// Items collects only SearchPreviewItem children, and N takes the
							// array in document order.
							obj.N=Items_list.ToArray();
							
							break;
						case "FailedMailboxes":
							
							System.Xml.XmlReader FailedMailboxes_r=reader.ReadSubtree();
							List<IBT> FailedMailboxes_list=new List<IBT>();
							while(HB(FailedMailboxes_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (FailedMailboxes_r.LocalName) {
									case "FailedMailbox":
										
										// FailedMailbox children are built by the LYV reader, so a
										// bad ErrorCode or IsArchive value inside any of them
										// throws out of this whole call.
										failedMailboxReader=LYV.SB("FailedMailbox");
										FailedMailboxes_list.Add(failedMailboxReader.JB(FailedMailboxes_r.ReadSubtree()));
										QB(reader, "FailedMailbox");
										
										break;
								}
								GB(FailedMailboxes_r);
							}
							obj.I=FailedMailboxes_list.ToArray();
							
							break;
						case "Refiners":
							
							System.Xml.XmlReader Refiners_r=reader.ReadSubtree();
							List<FST> Refiners_list=new List<FST>();
							while(HB(Refiners_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (Refiners_r.LocalName) {
									case "Refiner":
										
										refinerReader=KLV.SB("Refiner");
										Refiners_list.Add(refinerReader.JB(Refiners_r.ReadSubtree()));
										QB(reader, "Refiner");
										
										break;
								}
								GB(Refiners_r);
							}
							obj.U=Refiners_list.ToArray();
							
							break;
						case "MailboxStats":
							
							System.Xml.XmlReader MailboxStats_r=reader.ReadSubtree();
							List<MST> MailboxStats_list=new List<MST>();
							while(HB(MailboxStats_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (MailboxStats_r.LocalName) {
									case "MailboxStat":
										
										mailboxStatReader=VLV.SB("MailboxStat");
										MailboxStats_list.Add(mailboxStatReader.JB(MailboxStats_r.ReadSubtree()));
										QB(reader, "MailboxStat");
										
										break;
								}
								GB(MailboxStats_r);
							}
							obj.O=MailboxStats_list.ToArray();
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}

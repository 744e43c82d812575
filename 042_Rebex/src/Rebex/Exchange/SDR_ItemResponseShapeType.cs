/*
 * Reads an XMJ from XML. Each recognised element with content has its child node's Value
 * converted: BaseShape through LHR.R, the three body-type elements through NHR.R, flags through
 * Convert.ToBoolean and MaximumBodySize through Convert.ToInt32. Every converted value except
 * BaseShape also sets a companion field to true. AdditionalProperties becomes an array of CXK
 * entries parsed by readers matching each child's name. MH returns AA.N's instance for R, or a new
 * one handed to AA.A.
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
	
	internal partial class SDR : PA<XMJ>
	{
		private LM pathReader;
		private MM extendedFieldReader;
		private BM fieldReader;
		private PM indexedFieldReader;
		
		// STATIC

		public SDR(string R) : base(R)
		{
		}

		public static new SDR MH(string R)
		{
			SDR instance=AA.N<SDR>(R);
			if (instance==null){instance=new SDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, XMJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
					string value;
					switch (R.LocalName)
					{
						case "BaseShape":
						{
							// Here and in every case below, an empty element is skipped and leaves
							// both the value and its companion field unset. Otherwise R.Read steps
							// onto the child node, and that node's Value is converted.
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								J.R=LHR.R(value);
							};
						} break;
						case "IncludeMimeContent":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								// Convert.ToBoolean accepts only "true" or "false", in any letter
								// case and with surrounding white space. So "True" gives true,
								// while "1" raises FormatException.
								J.J=System.Convert.ToBoolean(value);
								J.D=true;
							};
						} break;
						case "BodyType":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								// BodyType, UniqueBodyType and NormalizedBodyType share the NHR.R
								// mapping but fill separate fields and companion fields.
								J.C=NHR.R(value);
								J.Z=true;
							};
						} break;
						case "UniqueBodyType":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								J.T=NHR.R(value);
								J.N=true;
							};
						} break;
						case "NormalizedBodyType":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								J.A=NHR.R(value);
								J.L=true;
							};
						} break;
						case "FilterHtmlContent":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								J.M=System.Convert.ToBoolean(value);
								J.B=true;
							};
						} break;
						case "ConvertHtmlCodePageToUTF8":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								J.O=System.Convert.ToBoolean(value);
								J.U=true;
							};
						} break;
						case "InlineImageUrlTemplate":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								// The template is kept as raw text and is the one string value
								// here that sets no companion field.
								J.I=value;
							};
						} break;
						case "BlockExternalImages":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								J.V=System.Convert.ToBoolean(value);
								J.Q=true;
							};
						} break;
						case "AddBlankTargetToLinks":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								J.WR=System.Convert.ToBoolean(value);
								J.RR=true;
							};
						} break;
						case "MaximumBodySize":
						{
							if (!R.IsEmptyElement)
							{
								R.Read();
								value=R.Value;
								// Convert.ToInt32 parses with the current culture. "1024" gives
								// 1024, and a value beyond the Int32 range raises
								// OverflowException.
								J.KR=System.Convert.ToInt32(value);
								J.JR=true;
							};
						} break;
						case "AdditionalProperties":
						{
							// This uses the same subtree walk as LDR. Matched children are
							// appended in document order, and other names add nothing.
							System.Xml.XmlReader subtree=R.ReadSubtree();
							System.Collections.Generic.List<CXK> properties=new System.Collections.Generic.List<CXK>();
							while (TH(subtree))
							{
								if (R.NodeType==System.Xml.XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "ExtendedFieldURI":
										{
											extendedFieldReader=MM.MH("ExtendedFieldURI");
											properties.Add((CXK)extendedFieldReader.FH(subtree.ReadSubtree()));
											ZH(R, "ExtendedFieldURI");
										} break;
										case "FieldURI":
										{
											fieldReader=BM.MH("FieldURI");
											properties.Add((CXK)fieldReader.FH(subtree.ReadSubtree()));
											ZH(R, "FieldURI");
										} break;
										case "IndexedFieldURI":
										{
											indexedFieldReader=PM.MH("IndexedFieldURI");
											properties.Add((CXK)indexedFieldReader.FH(subtree.ReadSubtree()));
											ZH(R, "IndexedFieldURI");
										} break;
									}
								};
								YH(subtree);
							}
							// J.SR is replaced by a fresh array for each AdditionalProperties
							// element, which is empty when no child matched.
							J.SR=properties.ToArray();
						} break;
					}
				}
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}

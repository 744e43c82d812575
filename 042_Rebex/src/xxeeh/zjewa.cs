/*
 * Reads an oaeqb: about twenty element names set its fields, and every other name goes to a puipy
 * reader. Scalar values come from the single node after a non-empty start tag and are converted;
 * where a field has a paired boolean, that flag is set true to show the value was present.
 * Companies and Contacts gather String children into arrays, and Recurrence is handed to the ruhkj
 * reader. An empty element leaves both the field and its flag untouched.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace xxeeh
{
	internal class zjewa: qcrqy<oaeqb>
	{
		private puipy baseReader;
		/// <summary>
		/// Set only when a Recurrence element is met.
		/// </summary>
		private ruhkj recurrenceReader;
		
		public static zjewa lhdgm(string elementName)
		{
			zjewa local=ishkr.iscur<zjewa>(elementName);
			if(local==null){local=new zjewa(elementName);ishkr.tznpd(local);}
			return local;
		}
		
		public zjewa(string elementName): base(elementName)
		{
			this.baseReader=puipy.coclb(null);
		}
		
		public override void mtkvd(XmlReader reader, oaeqb value)
		{
			if(gzoxv(reader)){mpjoc(reader);}
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "ActualWork":
							// A non-empty element with no text, such as <ActualWork></ActualWork>,
							// reads the end tag, whose Value is empty, and Convert.ToInt32 then
							// throws FormatException; digits beyond the Int32 range throw
							// OverflowException.
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.onqco=Convert.ToInt32(text);
								value.hdbbv=true;
							}
							break;
						case "AssignedTime":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// Convert.ToDateTime parses with the current culture's date
								// format; kgtuv marks that dcurp was set.
								value.dcurp=Convert.ToDateTime(text);
								value.kgtuv=true;
							}
							break;
						case "BillingInformation":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.vnfpr=text;
							}
							break;
						case "ChangeCount":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.bpltb=Convert.ToInt32(text);
								value.vubik=true;
							}
							break;
						case "Companies":
							// ReadSubtree gives a reader bounded by the Companies element; each
							// String child's text is added in document order.
							var companyReader=reader.ReadSubtree();
							var companies=new List<string>();
							while(qrwkp(companyReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									if(companyReader.LocalName=="String")
									{
										companyReader.Read();
										var company=companyReader.Value;
										companies.Add(company);
									}
								}
								mpjoc(companyReader);
							}
							// Assigned even when no String child was found, so an empty array
							// replaces any earlier one.
							value.aeoaw=companies.ToArray();
							break;
						case "CompleteDate":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.toaqg=Convert.ToDateTime(text);
								value.jwezu=true;
							}
							break;
						case "Contacts":
							// Collected the same way as Companies and stored in cjinx.
							var contactReader=reader.ReadSubtree();
							var contacts=new List<string>();
							while(qrwkp(contactReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									if(contactReader.LocalName=="String")
									{
										contactReader.Read();
										var contact=contactReader.Value;
										contacts.Add(contact);
									}
								}
								mpjoc(contactReader);
							}
							value.cjinx=contacts.ToArray();
							break;
						case "DelegationState":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// The text is mapped through ucsmv.varmn, and mibnq then marks
								// tkrjm as read.
								value.tkrjm=ucsmv.varmn(text);
								value.mibnq=true;
							}
							break;
						case "Delegator":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.obvpa=text;
							}
							break;
						case "DueDate":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.xkbsw=Convert.ToDateTime(text);
								value.hgtbn=true;
							}
							break;
						case "IsAssignmentEditable":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// Stored as an Int32 rather than a boolean, so text such as true
								// makes Convert.ToInt32 throw FormatException.
								value.ldvps=Convert.ToInt32(text);
								value.uotjj=true;
							}
							break;
						case "IsComplete":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// Same True or False rule as the other boolean fields; liiob marks
								// lgdrx as read.
								value.lgdrx=Convert.ToBoolean(text);
								value.liiob=true;
							}
							break;
						case "IsRecurring":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.tauhv=Convert.ToBoolean(text);
								value.rcbwb=true;
							}
							break;
						case "IsTeamTask":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.haexa=Convert.ToBoolean(text);
								value.sgomd=true;
							}
							break;
						case "Mileage":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.rrqrm=text;
							}
							break;
						case "Owner":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.odfuo=text;
							}
							break;
						case "PercentComplete":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// The invariant culture fixes the decimal point, so 37.5 parses as
								// 37.5 whatever the machine's culture.
								value.ifchw=Convert.ToDouble(text,
									System.Globalization.CultureInfo.InvariantCulture);
								value.rnbza=true;
							}
							break;
						case "Recurrence":
							recurrenceReader=ruhkj.qrepl("Recurrence");
							// The sub-reader covers only the Recurrence element; jkkwj is then
							// called with the same name.
							value.wzunz=recurrenceReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"Recurrence");
							break;
						case "StartDate":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.wtbrr=Convert.ToDateTime(text);
								value.stlqs=true;
							}
							break;
						case "Status":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// Mapped through oiost.wyyfr; hvxqi marks bixko as read.
								value.bixko=oiost.wyyfr(text);
								value.hvxqi=true;
							}
							break;
						case "StatusDescription":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.sobhs=text;
							}
							break;
						case "TotalWork":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// TotalWork follows the same Int32 rules as ActualWork; vammw
								// marks bhjww as read.
								value.bhjww=Convert.ToInt32(text);
								value.vammw=true;
							}
							break;
						default:
							// Any name not listed above goes to the puipy reader with the same
							// value.
							baseReader.mtkvd(reader,value);
							break;
					}
				}
				// The do-while examines the current node before tlkha decides whether to continue;
				// nkzhl chooses whether mpjoc runs first.
				if(nkzhl){mpjoc(reader);}
			}
			while(this.tlkha(reader));
		}
		
	}
}

/*
 * Reads three date children and a FlagStatus child into a varif. Each date that has text is parsed
 * with XmlConvert, and its paired field dcyhp, hesif or tfmhv is set to true, while FlagStatus
 * goes through nczcc.thcvs with no paired field. Other names are ignored.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class xebkb : wmkpm<varif>
	{
		
		
		public static xebkb okash(string elementName)
		{
			xebkb instance = kyvmi.pzgoh<xebkb>(elementName);
			if (instance == null)
			{
				instance = new xebkb(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		public xebkb( string elementName ) : base( elementName )
		{
		}

		
		public override void acrsd( XmlReader reader , varif outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case"CompleteDate":
							if ( ! reader.IsEmptyElement )
							{
								// Reached only for a CompleteDate that is not self-closing; a
								// self-closing one leaves both sbvhp and dcyhp as they were.
								reader.Read();
								string completeDateValue = reader.Value;
								// XmlConvert.ToDateTime parses with the xs:dateTime rules and throws
								// a FormatException on text it cannot read.
								outerPropertyGroup.sbvhp = XmlConvert.ToDateTime(
									completeDateValue, XmlDateTimeSerializationMode.RoundtripKind );
								outerPropertyGroup.dcyhp = true;
							}
							break;
						case"DueDate":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string dueDateValue = reader.Value;
							// RoundtripKind keeps the zone kind of the text: a trailing Z yields a
							// Utc value, a numeric offset is converted to local time with Local
							// kind, and no zone yields Unspecified.
							outerPropertyGroup.lzevf = XmlConvert.ToDateTime(
								dueDateValue, XmlDateTimeSerializationMode.RoundtripKind );
							outerPropertyGroup.hesif = true;
							break;
						case"FlagStatus":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string flagStatusValue = reader.Value;
							// Unlike the three date cases, this one sets no companion field, so a
							// present FlagStatus cannot be told apart from an absent one by a
							// flag.
							outerPropertyGroup.hgwpa = nczcc.thcvs( flagStatusValue );
							break;
						case"StartDate":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string startDateValue = reader.Value;
							outerPropertyGroup.uugpy = XmlConvert.ToDateTime(
								startDateValue, XmlDateTimeSerializationMode.RoundtripKind );
							outerPropertyGroup.tfmhv = true;
							break;
					}
				}
			    if ( this.yqwke )
			        this.yvdwq( reader );
			}
			while ( this.mnarx( reader ) );
		}
	}
}

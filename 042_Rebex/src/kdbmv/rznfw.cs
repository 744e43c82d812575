/*
 * Reads seven named boolean child elements into fields of an rdktk without any inner parser; names
 * outside the switch are ignored. Only ViewPrivateItems also sets a second field, rbvhc, to true.
 * uziic reuses a kyvmi instance or registers a new one.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class rznfw : wmkpm<rdktk>
	{
		
		
		public static rznfw uziic(string elementName)
		{
			rznfw instance = kyvmi.pzgoh<rznfw>(elementName);
			if (instance == null)
			{
				instance = new rznfw(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		public rznfw( string elementName ) : base( elementName )
		{
		}

		
		public override void acrsd( XmlReader reader , rdktk outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					// A C# string switch compares ordinally, so the match is case-sensitive: a
					// child named read would not match Read and would be skipped.
					switch ( reader.LocalName )
					{
						case"CreateAssociated":
							if ( reader.IsEmptyElement ) break;
							// A self-closing element skips this case and leaves its field as it
							// was; otherwise Read moves to the first child node, whose Value is
							// the text parsed below.
							reader.Read();
							string createAssociatedValue = reader.Value;
							// Convert.ToBoolean accepts only True or False in any letter case,
							// with surrounding whitespace allowed, so values such as 1 or 0 raise
							// FormatException, as does an element with no text, whose Read lands
							// on the end tag with an empty Value.
							outerPropertyGroup.zcjcj = Convert.ToBoolean( createAssociatedValue );
							break;
						case"CreateContents":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string createContentsValue = reader.Value;
							outerPropertyGroup.sejvg = Convert.ToBoolean( createContentsValue );
							break;
						case"CreateHierarchy":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string createHierarchyValue = reader.Value;
							outerPropertyGroup.zalos = Convert.ToBoolean( createHierarchyValue );
							break;
						case"Delete":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string deleteValue = reader.Value;
							outerPropertyGroup.hakdw = Convert.ToBoolean( deleteValue );
							break;
						case"Modify":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string modifyValue = reader.Value;
							outerPropertyGroup.typfq = Convert.ToBoolean( modifyValue );
							break;
						case"Read":
							if ( reader.IsEmptyElement ) break;
							reader.Read();
							string readValue = reader.Value;
							outerPropertyGroup.rbwkh = Convert.ToBoolean( readValue );
							break;
						case"ViewPrivateItems":
							if ( ! reader.IsEmptyElement )
							{
								reader.Read();
								string viewPrivateItemsValue = reader.Value;
								outerPropertyGroup.zxqei = Convert.ToBoolean( viewPrivateItemsValue );
								// Only this case records that a value was read by setting rbvhc; a
								// self-closing ViewPrivateItems leaves both zxqei and rbvhc
								// unchanged.
								outerPropertyGroup.rbvhc = true;
							}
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

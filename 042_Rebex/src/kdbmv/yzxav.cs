/*
 * Fills an itxdc from XML by passing each element or attribute node to a wjztm parser's acrsd.
 * dhyen reuses an instance from kyvmi.pzgoh or, on null, builds one and hands it to kyvmi.dzxae.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class yzxav : wmkpm<itxdc>
	{
		
		public static yzxav dhyen(string elementName)
		{
			yzxav instance = kyvmi.pzgoh<yzxav>(elementName);
			if (instance == null)
			{
				instance = new yzxav(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		private wjztm baseParser;

		
		public yzxav( string elementName ) : base( elementName )
		{
			// The wjztm parser is obtained with a null name rather than this instance's name.
			this.baseParser = wjztm.onara( null );
		}

		
		public override void acrsd( XmlReader reader , itxdc outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					this.baseParser.acrsd( reader , outerPropertyGroup );
				}
			    if ( this.yqwke )
			        this.yvdwq( reader );
			}
			while ( this.mnarx( reader ) );
		}
	}
}

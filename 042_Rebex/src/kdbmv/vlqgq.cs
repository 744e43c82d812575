/*
 * Fills an hwumn from XML by passing each element or attribute node to an ivldk parser's acrsd.
 * yodhi takes an instance from kyvmi.pzgoh by name and only creates and registers one through
 * kyvmi.dzxae when none is returned.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class vlqgq : wmkpm<hwumn>
	{
		
		public static vlqgq yodhi(string elementName)
		{
			vlqgq instance = kyvmi.pzgoh<vlqgq>(elementName);
			if (instance == null)
			{
				instance = new vlqgq(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		private ivldk baseParser;

		
		public vlqgq( string elementName ) : base( elementName )
		{
			this.baseParser = ivldk.lnbva( null );
		}

		
		public override void acrsd( XmlReader reader , hwumn outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				// Nodes of any other type, such as text or whitespace, are not parsed in this
				// loop.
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

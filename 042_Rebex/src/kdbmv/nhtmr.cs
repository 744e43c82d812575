/*
 * Fills a cdyup from XML by handing each element or attribute node to an rxvnm parser through
 * ktmwj; ohlxo uses this class for everything except NewBodyContent. ftesg reuses an instance from
 * kyvmi.pzgoh or builds and registers one.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class nhtmr : wmkpm<cdyup>
	{
		
		public static nhtmr ftesg(string elementName)
		{
			nhtmr instance = kyvmi.pzgoh<nhtmr>(elementName);
			if (instance == null)
			{
				instance = new nhtmr(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		private rxvnm baseParser;

		
		public nhtmr( string elementName ) : base( elementName )
		{
			this.baseParser = rxvnm.efhxe( null );
		}

		
		public override void acrsd( XmlReader reader , cdyup outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				// Only element and attribute nodes reach rxvnm; every other node type is passed
				// over.
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					this.baseParser.ktmwj( reader , outerPropertyGroup );
				}
			    if ( this.yqwke )
			        this.yvdwq( reader );
			}
			while ( this.mnarx( reader ) );
		}
	}
}

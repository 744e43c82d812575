/*
 * Fills an sxfpx from XML by passing each element or attribute node to an ohlxo parser's acrsd, so
 * a NewBodyContent child is handled by ohlxo. uatcm reuses an instance from kyvmi.pzgoh or creates
 * one and registers it through kyvmi.dzxae.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class ikiqg : wmkpm<sxfpx>
	{
		
		public static ikiqg uatcm(string elementName)
		{
			ikiqg instance = kyvmi.pzgoh<ikiqg>(elementName);
			if (instance == null)
			{
				instance = new ikiqg(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		private ohlxo baseParser;

		
		public ikiqg( string elementName ) : base( elementName )
		{
			this.baseParser = ohlxo.jvhgl( null );
		}

		
		public override void acrsd( XmlReader reader , sxfpx outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				// Only element and attribute nodes are forwarded; text, whitespace and end-tag
				// nodes are not passed to baseParser by this loop.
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

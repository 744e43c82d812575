/*
 * Fills an unjvu from XML by passing each element or attribute node to an ohlxo parser's acrsd,
 * which takes NewBodyContent itself and sends other names to nhtmr. vewxz reuses a kyvmi instance
 * or builds and registers a new one.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class qiftw : wmkpm<unjvu>
	{
		
		public static qiftw vewxz(string elementName)
		{
			qiftw instance = kyvmi.pzgoh<qiftw>(elementName);
			if (instance == null)
			{
				instance = new qiftw(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		private ohlxo baseParser;

		
		public qiftw( string elementName ) : base( elementName )
		{
			// The inner parser is fetched with a null name, independent of the name this instance
			// carries.
			this.baseParser = ohlxo.jvhgl( null );
		}

		
		public override void acrsd( XmlReader reader , unjvu outerPropertyGroup )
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

/*
 * Fills an lsuky from XML. A NewBodyContent child is parsed by an rfisj parser into qpqzk, and
 * every other element or attribute goes to an nhtmr parser, which forwards to rxvnm through ktmwj.
 * jvhgl reuses a kyvmi instance or registers a new one.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class ohlxo : wmkpm<lsuky>
	{
		
		public static ohlxo jvhgl(string elementName)
		{
			ohlxo instance = kyvmi.pzgoh<ohlxo>(elementName);
			if (instance == null)
			{
				instance = new ohlxo(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		private nhtmr baseParser;
		private rfisj bodyContentParser;

		
		public ohlxo( string elementName ) : base( elementName )
		{
			this.baseParser = nhtmr.ftesg( null );
		}

		
		public override void acrsd( XmlReader reader , lsuky outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					if ( reader.LocalName == "NewBodyContent" )
					{
						// rfisj.kuvup is called for each NewBodyContent met, and the weocm result
						// overwrites qpqzk, so with two such children only the last one's result
						// is kept.
						this.bodyContentParser = rfisj.kuvup( "NewBodyContent" );
						outerPropertyGroup.qpqzk = this.bodyContentParser.weocm( reader.ReadSubtree() );
						this.fwmup( reader , "NewBodyContent" );
					}
					else
					{
						this.baseParser.acrsd( reader , outerPropertyGroup );
					}
				}
			    if ( this.yqwke )
			        this.yvdwq( reader );
			}
			while ( this.mnarx( reader ) );
		}
	}
}

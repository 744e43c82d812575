/*
 * Fills a jucyj from XML. A NewBodyContent child is parsed by an rfisj parser into zawip, and any
 * other element or attribute goes to a zqbku parser, which forwards to rxvnm through ktmwj. ttoix
 * reuses a kyvmi instance or registers a new one.
 */
using System;
using System.Xml;


namespace kdbmv
{
	internal class knvxs : wmkpm<jucyj>
	{
		
		public static knvxs ttoix(string elementName)
		{
			knvxs instance = kyvmi.pzgoh<knvxs>(elementName);
			if (instance == null)
			{
				instance = new knvxs(elementName);
				kyvmi.dzxae(instance);
			}
			return instance;
		}

		
		private zqbku baseParser;
		private rfisj bodyContentParser;

		
		public knvxs( string elementName ) : base( elementName )
		{
			this.baseParser = zqbku.kisgu( null );
		}

		
		public override void acrsd( XmlReader reader , jucyj outerPropertyGroup )
		{
			if ( this.jxunj( reader ) )
				this.yvdwq( reader );
			
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					if ( reader.LocalName == "NewBodyContent" )
					{
						this.bodyContentParser = rfisj.kuvup( "NewBodyContent" );
						// ReadSubtree gives weocm a reader bounded to the NewBodyContent element
						// and its descendants, so it cannot consume siblings. A second
						// NewBodyContent overwrites zawip, and fwmup then gets the outer reader
						// with the same name.
						outerPropertyGroup.zawip = this.bodyContentParser.weocm( reader.ReadSubtree() );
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

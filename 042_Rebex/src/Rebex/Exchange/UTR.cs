/*
 * Reads an AGJ from XML by passing every element unchanged to a pooled GTR, with the target
 * treated as an NGJ, so an AGJ gets the same fields that GTR fills.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class UTR : PA<AGJ> {
	#region private data members

	// 0 -> FolderResponseMessage
	private GTR baseReader;

	#endregion private data members

	public UTR( string id ) : base( id ) {
		baseReader = GTR.Acquire( null );
	}

	public static UTR Acquire( string id ) {
		UTR r = ObjectPool.Take<UTR>( id );
		if ( r == null ) {
			r = new UTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, AGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					default:
						// The switch has only a default case, so no element name is handled here
						// directly.
						baseReader.FromXmlInternal( reader, (NGJ)obj );
						break;
				}
			}


			if ( DoEndTagReading )
				ReadWithAttributes( reader );

		} while ( ReadToNextTag( reader ) );
	}

	#endregion override FromXmlInternal
}//class
}//ns

/*
 * Reads an LGJ from XML by passing every element to a pooled GTR with the target cast to NGJ, so
 * an LGJ receives exactly the fields that GTR reads.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class ITR : PA<LGJ> {
	#region private data members

	// 0 -> FolderResponseMessage
	private GTR baseReader;

	#endregion private data members

	public ITR( string id ) : base( id ) {
		// The GTR is acquired with a null id once per ITR and reused on every call.
		baseReader = GTR.Acquire( null );
	}

	public static ITR Acquire( string id ) {
		ITR r = ObjectPool.Take<ITR>( id );
		if ( r == null ) {
			r = new ITR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, LGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					default:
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

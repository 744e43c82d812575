/*
 * Writes an update operation's Order value as an XML element, optionally wrapped in an element
 * named by lname, with instances shared through SerializerCache keyed by p1 + "/" + p0.
 */
namespace Rebex.Ews.Serialization;

class DtUpdateOperation: AbstractType
{
	public static DtUpdateOperation GetInstance( string p0, string p1 )
	{
		DtUpdateOperation rval = SerializerCache.Find<DtUpdateOperation>( p1 + "/" + p0 );
		if ( null == rval )
		{
			rval = new DtUpdateOperation( p0, p1 );
			SerializerCache.Add( rval );
		}
		return rval;
	}

	public DtUpdateOperation( string p0, string p1 ) : base( p0, p1 )
	{
	}

	public void Write( System.Xml.XmlWriter w, DtUpdateOperationValue t )
	{
		// Start and end are both guarded by lname, keeping the output balanced.
		if ( null != lname )
		{
			w.WriteStartElement( XmlNamespaces.GetPrefix( ns ), lname, ns );
		}

		XmlHelper.WriteEnumElement( w, t.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumFormat.Default );

		if ( null != lname )
		{
			w.WriteEndElement( );
		}
	}
}

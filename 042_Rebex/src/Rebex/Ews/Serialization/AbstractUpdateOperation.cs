/*
 * Writes an update operation's field path to XML. It opens an optional wrapper element, then
 * passes Path to one of three field-path serializers, picked by the path's runtime type. Instances
 * are shared through SerializerCache, keyed by p1 + "/" + p0.
 */
namespace Rebex.Ews.Serialization;

/// <summary>
/// Abstract update operation.
/// </summary>
class AbstractUpdateOperation: AbstractType
{

	private PathToIndexedFieldSerializer indexedFieldSerializer;
	private PathToExtendedFieldSerializer extendedFieldSerializer;
	private PathToUnindexedFieldSerializer unindexedFieldSerializer;

	/// <summary>
	/// Creates and registers an instance on the first request for a key, then returns the cached
	/// one afterwards.
	/// </summary>
	public static AbstractUpdateOperation GetInstance( string p0, string p1 )
	{
		AbstractUpdateOperation rval = SerializerCache.Find<AbstractUpdateOperation>( p1 + "/" + p0 );
		if ( null == rval )
		{
			rval = new AbstractUpdateOperation( p0, p1 );
			SerializerCache.Add( rval );
		}
		return rval;
	}

	public AbstractUpdateOperation( string p0, string p1 ) : base( p0, p1 )
	{
	}

	public void Write( System.Xml.XmlWriter w, AbstractUpdateOperationValue t )
	{
		// When lname is null no wrapper is written and only the path element is emitted; the end
		// check uses the same test so start and end stay balanced.
		if ( null != lname )
		{
			w.WriteStartElement( XmlNamespaces.GetPrefix( ns ), lname, ns );
		}


		// A null Path leaves the output empty apart from any wrapper.
		if ( null != t.Path )
		{
			// Exact type equality is used, so a subclass of these path types matches no branch and
			// writes nothing.
			if ( t.Path.GetType( ) == typeof( PathToIndexedField ) )
			{
				indexedFieldSerializer = PathToIndexedFieldSerializer.GetInstance( "IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types" );
				indexedFieldSerializer.Write( w, (PathToIndexedField) t.Path );
			}

			if ( t.Path.GetType( ) == typeof( PathToExtendedField ) )
			{
				extendedFieldSerializer = PathToExtendedFieldSerializer.GetInstance( "ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types" );
				extendedFieldSerializer.Write( w, (PathToExtendedField) t.Path );
			}

			if ( t.Path.GetType( ) == typeof( PathToUnindexedField ) )
			{
				unindexedFieldSerializer = PathToUnindexedFieldSerializer.GetInstance( "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types" );
				unindexedFieldSerializer.Write( w, (PathToUnindexedField) t.Path );
			}
		}

		if ( null != lname )
		{
			w.WriteEndElement( );
		}
	}

}

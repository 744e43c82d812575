/*
 * Builds and caches one operation per action and name, and writes its arguments to XML as an
 * optional MaxEntriesReturned element inside an optional wrapper.
 */
using System.Xml;
using System.Runtime.Versioning;

namespace yfzek
{
	internal class MaxEntriesMethod : mxxoh
	{
		public static MaxEntriesMethod GetOrCreate( string name, string action )
		{
			// Lookup key is action, slash, name; a miss registers a new instance.
			MaxEntriesMethod op = cxggj.qakjw<MaxEntriesMethod>( action + "/" + name );
			if ( op == null )
			{
				op = new MaxEntriesMethod( name, action );
				cxggj.hdkie( op );
			}
			return op;
		}

		public MaxEntriesMethod( string name, string action ) : base( name, action )
		{
		}

		public void WriteArguments( XmlWriter writer, ixzjc arguments )
		{
			if ( argsWrapperName != null ) writer.WriteStartElement( hador.ijlcm( argsWrapperNamespace ), argsWrapperName, argsWrapperNamespace );

			// Omitted when xztrt is false, leaving any wrapper empty.
			if ( arguments.xztrt )
			{
				wtvjm.ynhtf( writer, arguments.ifpyz, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", uiesw.qccke );
			}

			if ( argsWrapperName != null ) writer.WriteEndElement();
		}

	}
}

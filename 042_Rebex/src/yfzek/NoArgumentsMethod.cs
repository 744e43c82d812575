/*
 * Caches one operation per action and name and writes its arguments to XML as, at most, an empty
 * wrapper element.
 */
using System.Xml;
using System.Runtime.Versioning;

namespace yfzek
{
	internal class NoArgumentsMethod : mxxoh
	{
		public static NoArgumentsMethod GetOrCreate( string name, string action )
		{
			NoArgumentsMethod op = cxggj.qakjw<NoArgumentsMethod>( action + "/" + name );
			if ( op == null )
			{
				op = new NoArgumentsMethod( name, action );
				cxggj.hdkie( op );
			}
			return op;
		}

		public NoArgumentsMethod( string name, string action ) : base( name, action )
		{
		}

		public void WriteArguments( XmlWriter writer, fcmbl arguments )
		{
			// Both tests check the same field, so start and end always pair; arguments is never
			// read.
			if ( argsWrapperName != null ) writer.WriteStartElement( hador.ijlcm( argsWrapperNamespace ), argsWrapperName, argsWrapperNamespace );
			if ( argsWrapperName != null ) writer.WriteEndElement();
		}
	}
}

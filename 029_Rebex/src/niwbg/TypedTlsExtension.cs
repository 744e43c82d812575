/*
 * Ties a TlsExtension to a value struct and returns that value through GetValue. The buffered
 * constructor keeps a deserializer, wrapped by lvnyt.bmfzm, that is passed this extension. The
 * writer constructors keep a function that returns the value they were built from.
 */
using System;

namespace niwbg {
	class TypedTlsExtension< TValue > : TlsExtension where TValue : struct {
		readonly Func< TlsExtension, TValue > valueFactory;

		public TypedTlsExtension( ivocd extensionType, gaksa< byte > extensionData, rimho handshakeType, Func< TlsExtension, TValue > deserializeTypedExtension ) :
			base( extensionType, extensionData, handshakeType ) {
			if( deserializeTypedExtension == null )
				throw new ArgumentNullException( nameof(deserializeTypedExtension) );
			this.valueFactory = lvnyt.bmfzm< TValue, TlsExtension >( deserializeTypedExtension );
		}

		public TypedTlsExtension( ivocd extensionType, TValue @extension, Action< jcebb > writeDataWithoutTypeFunc,
			rimho handshakeType, ushort extensionTlsLength ) :
			base( extensionType, writeDataWithoutTypeFunc, handshakeType, extensionTlsLength ) {

			// The argument is ignored, so GetValue returns the stored value without parsing any
			// bytes.
			this.valueFactory = ignored => extension;
		}

		public TypedTlsExtension( ivocd extensionType, TValue @extension, Action< jcebb > writeDataWithoutTypeFunc,
			ushort extensionTlsLength ) : base( extensionType, writeDataWithoutTypeFunc, extensionTlsLength ) {
			this.valueFactory = ignored => extension;
		}

		public TValue GetValue() {
			return this.valueFactory( this );
		}
	}
}

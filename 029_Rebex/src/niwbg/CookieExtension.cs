/*
 * Wraps a cookie byte string as a TLS extension of type ltfdh. Deserialize reads an outer length
 * and the cookie length, checks both and the end of the input, and builds the value. ToExtension
 * returns a TypedTlsExtension that writes the same layout back from the stored cookie, and the
 * casts and the Deserializer delegate expose these two paths to TlsExtension.Create and to
 * callers.
 */
using System;

namespace niwbg {
	struct CookieExtension : IEquatable< CookieExtension > {
		public const int MinCookieLength = ( 1 );
		public const int MaxCookieLength = ( 65535 );

		public CookieExtension( gaksa< byte > value ) {
			
			if( value.ofrhu )
				throw new ArgumentNullException( nameof(value) );

			this.cookie = value;
			this.isInitialized = true;
		}

		bool isInitialized;
		public bool IsInitialized { get { return isInitialized; } }
		gaksa< byte > cookie;
		public gaksa< byte > Cookie { get { return cookie; } }

		static Func< TlsExtension, CookieExtension > deserializer = Deserialize;

		public static Func< TlsExtension, CookieExtension > Deserializer { get { return deserializer; } }

		public static implicit operator TlsExtension( CookieExtension cookieExtension ) {
			return cookieExtension.ToExtension();
		}

		public static explicit operator CookieExtension( TlsExtension extension ) {
			return Deserialize( extension );
		}

		static CookieExtension Deserialize( TlsExtension data ) {
			if( data.ExtensionType != ivocd.ltfdh )
				throw new InvalidCastException();

			var dataCopy = data.Data;

			using( var binaryReader = tacgx.jncyt.uoxio( dataCopy ) ) {
				// The outer length must be at least 4 and the cookie length must lie in 1..65535;
				// either failure throws vmsyp.
				var tlsLength = binaryReader.nleav();

				if( tlsLength < 4 )
					throw new vmsyp( "Invalid raw (byte[]) data for extension." );

				var length = binaryReader.nleav();

				if( length < CookieExtension.MinCookieLength || length > CookieExtension.MaxCookieLength )
					throw new vmsyp( "Invalid raw (byte[]) data for extension." );

				var cookieData = binaryReader.cposh( ( int )length );

				if( !dehvx.zqalg( binaryReader ) )
					throw new vmsyp( "Invalid raw (byte[]) data for extension." );

				return new CookieExtension( cookieData );
			}
		}

		public TlsExtension ToExtension() {
			
			if( !this.IsInitialized )
				bhymh.gfujx< CookieExtension >();

			var cookieData = this.Cookie;
			var cookieLength = cookieData.crbou;

			// Adds the cookie's own length field to its size. For example, a 32-byte cookie gives
			// extensionLength 34, and the base class adds 4 for the type and this field, so
			// GetLength is 38.
			var extensionLength = ( ushort )( cookieLength + 2 );
			
			return new TypedTlsExtension< CookieExtension >( ivocd.ltfdh, this, WriteData, extensionLength );
			
			void WriteData( jcebb d ) {
				var tlsLength = cookieLength;
				
				d.fbbnw( ( ushort )extensionLength );
				d.fbbnw( ( ushort )tlsLength );
				oypod.dkyjr( d, cookieData );
			}
		}

		public bool Equals( CookieExtension other ) {
			// An uninitialized default value never equals an initialized one, even when both
			// cookies compare equal.
			return this.IsInitialized == other.IsInitialized && this.Cookie.Equals( other.Cookie );
		}

		public override bool Equals( object obj ) {
			return obj != null && obj is CookieExtension && this.Equals( ( CookieExtension )obj );
		}

		public override int GetHashCode() {
			return unchecked((this.IsInitialized.GetHashCode() * 397 ^ this.Cookie.GetHashCode()));
		}
	}
}

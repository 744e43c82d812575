/*
 * Holds a list of distinguished names as a TLS extension value and converts it to and from the
 * TlsExtension wire form. Deserialize, reached through the explicit cast or the Deserializer
 * delegate that TlsExtension.Create hands to TypedTlsExtension, checks the type and two length
 * fields and then reads the names one by one with ReadName. ToExtension goes the other way: it
 * turns each name into bytes up front and returns a TypedTlsExtension whose local WriteData emits
 * the lengths and names when asked. Equality, hashing and ToString all work on the names joined
 * with semicolons.
 */
using System;
using System.Linq;
using Rebex.Security.Certificates;

namespace niwbg {
	struct CertificateAuthoritiesExtension : IEquatable< CertificateAuthoritiesExtension > {
		public const int MinExtensionLength   = ( 5 );
		public const int MaxExtensionLength   = ( 65535 );
		public const int MinAuthoritiesLength = ( 3 );
		public const int MaxAuthoritiesLength = ( 65535 );
		public const int MinNameLength        = ( 1 );
		public const int MaxNameLength        = ( 65535 );

		/// <summary>
		/// A list for which ofrhu is true is rejected with ArgumentException. Only this constructor
		/// sets isInitialized, so a default instance stays uninitialized and ToExtension reports it
		/// through bhymh.gfujx.
		/// </summary>
		public CertificateAuthoritiesExtension( gaksa< DistinguishedName > authorities ) {
			
			if( authorities.ofrhu )
				throw new ArgumentException( nameof(authorities) );

			this.authorities = authorities;
			this.isInitialized = true;
		}

		bool isInitialized;
		public bool IsInitialized { get { return isInitialized; } }
		gaksa<DistinguishedName> authorities;
		public gaksa< DistinguishedName > Authorities { get { return authorities; } }

		
		/// <summary>
		/// Both delegates are held in static fields, so each use passes the same delegate instance.
		/// </summary>
		static Func< rlkmn, DistinguishedName > nameReader = ReadName;

		static Func< TlsExtension, CertificateAuthoritiesExtension > deserializer = Deserialize;

		public static Func< TlsExtension, CertificateAuthoritiesExtension > Deserializer { get { return deserializer; } }

		/// <summary>
		/// Two values are equal when their joined name strings match, so the order of the names
		/// matters and IsInitialized is not compared.
		/// </summary>
		public bool Equals( CertificateAuthoritiesExtension other ) {
			return this.JoinNames().Equals( other.JoinNames() );
		}

		public override string ToString() {
			return this.JoinNames();
		}

		public override bool Equals( object obj ) {
			return obj != null && obj is CertificateAuthoritiesExtension && this.Equals( ( CertificateAuthoritiesExtension )obj );
		}

		public override int GetHashCode() {
			return this.JoinNames().GetHashCode();
		}

		public static implicit operator TlsExtension( CertificateAuthoritiesExtension authoritiesExtension ) {
			return authoritiesExtension.ToExtension();
		}

		public static explicit operator CertificateAuthoritiesExtension( TlsExtension extension ) {
			return Deserialize( extension );
		}

		static CertificateAuthoritiesExtension Deserialize( TlsExtension data ) {
			if( data.ExtensionType != ivocd.vvwwm )
				throw new InvalidCastException();

			var dataCopy = data.Data;

			using( var binaryReader = tacgx.jncyt.uoxio( dataCopy ) ) {
				// The first field is the total length that follows it, and it must lie between 5
				// and 65535 or vmsyp is thrown.
				var authorityListTotalLength = binaryReader.nleav();
				
				if( authorityListTotalLength < CertificateAuthoritiesExtension.MinExtensionLength ||
				    authorityListTotalLength > CertificateAuthoritiesExtension.MaxExtensionLength ) {
					throw new vmsyp( "Invalid raw (byte[]) data for extension." );
				}

				var authorityListLength = binaryReader.nleav();
				
				if( authorityListLength < CertificateAuthoritiesExtension.MinAuthoritiesLength ||
				    authorityListTotalLength > CertificateAuthoritiesExtension.MaxExtensionLength ) {
					throw new vmsyp( "Invalid raw (byte[]) data for extension." );
				}

				// dehvx.dgxcx reads names with ReadName for authorityListLength. After that,
				// dehvx.zqalg must return true or the data is rejected.
				var authorityList = dehvx.dgxcx< DistinguishedName >( binaryReader, nameReader, authorityListLength );

				if( !dehvx.zqalg( binaryReader ) )
					throw new vmsyp( "Invalid raw (byte[]) data for extension." );

				return new CertificateAuthoritiesExtension( authorityList );
			}
		}

		public TlsExtension ToExtension() {
			
			if( !this.IsInitialized )
				bhymh.gfujx< CertificateAuthoritiesExtension >();
			
			// Each name is turned into bytes once here, and the sizes below are counted from those
			// arrays. For example, names of 10 and 20 bytes give innerLength 12 + 22 = 34 and
			// extensionLength 36; the base class then adds 4 for the type and length field, so
			// GetLength returns 40.
			var names = this.Authorities.Select( name => name.ToArray() ).ToArray();
			var innerLength  = ( ushort )names.Aggregate( 0, (current, name) => current + name.Length + 2 ); // Two byte for each name length
			var extensionLength = ( ushort )( innerLength + 2 );					// Two bytes in front of it for the whole length.
			
			return new TypedTlsExtension< CertificateAuthoritiesExtension >( ivocd.vvwwm, this, WriteData, extensionLength );
			
			// Writes the body that follows the type field: the extension length, the list length,
			// then each name after its own length. It must emit exactly the bytes counted above.
			void WriteData( jcebb b ) {
				
				b.fbbnw( ( ushort )extensionLength );	// Extension length.
				b.fbbnw( ( ushort )innerLength );		// Authorities List length.

				qprcj.kptkl< byte[] >( names, bytes => {
					b.fbbnw( ( ushort )bytes.Length );
					b.zdmxb( bytes ); } );
			}
		}

		/// <summary>
		/// Reads one name's length and rejects anything outside 1..65535 with vmsyp, then builds a
		/// DistinguishedName from that many bytes read by mvjvt.
		/// </summary>
		static DistinguishedName ReadName( rlkmn data ) {
			var tlsLength = data.nleav();

			if( tlsLength < 1 || tlsLength > 65535 )
				throw new vmsyp( "Invalid raw (byte[]) data for extension." );

			return new DistinguishedName( data.mvjvt( ( int )tlsLength ) );
		}

		/// <summary>
		/// Folds the names into one string with ';' between them, starting from string.Empty.
		/// </summary>
		string JoinNames() {
			return Authorities.priyj< string >( string.Empty, ( joined, name ) => joined != string.Empty ? joined + ";" + name : name.ToString() );
		}
	}
}

/*
 * Carries an optional maximum early data size as a TLS extension of type zxmle. The body is either
 * just a zero length field or a length followed by one four-byte value, and whether
 * MaxEarlyDataSize is null decides which. Deserialize and ToExtension map between these two forms.
 */
using System;

namespace niwbg {
	struct EarlyDataIndication : IEquatable< EarlyDataIndication > {
		public EarlyDataIndication( uint? maxEarlyDataSize ) {
			this.maxEarlyDataSize = maxEarlyDataSize;
			this.isInitialized = true;
		}

		bool isInitialized;
		
		public bool IsInitialized {
			get { return isInitialized; }
		}
		uint? maxEarlyDataSize;
		public uint? MaxEarlyDataSize {
			get { return maxEarlyDataSize; }
		}
		
		
		static Func< TlsExtension, EarlyDataIndication > deserializer = Deserialize;

		public static Func< TlsExtension, EarlyDataIndication > Deserializer { get { return deserializer; } }

		public static implicit operator TlsExtension( EarlyDataIndication earlyDataIndication ) {
			return earlyDataIndication.ToExtension();
		}

		public static explicit operator EarlyDataIndication( TlsExtension extension ) {
			return Deserialize( extension );
		}

		static EarlyDataIndication Deserialize( TlsExtension data ) {
			if( data.ExtensionType != ivocd.zxmle )
				throw new InvalidCastException();

			uint? maxEarlyDataSize;

			using( var binaryReader = tacgx.jncyt.uoxio( data.Data ) ) {
				// A nonzero length field means the size follows and is read with sjzuq, while zero
				// yields null. The reader must then satisfy dehvx.zqalg, or vmsyp is thrown.
				maxEarlyDataSize = binaryReader.nleav() != 0 ? binaryReader.sjzuq() : ( uint? )null;

				if( !dehvx.zqalg( binaryReader ) )
					throw new vmsyp( "Invalid raw (byte[]) data for extension." );
			}

			return new EarlyDataIndication( maxEarlyDataSize );
		}

		public TlsExtension ToExtension() {
			
			if( !this.IsInitialized )
				bhymh.gfujx< EarlyDataIndication >();

			var maxSize = this.MaxEarlyDataSize;
			var hasMaxEarlyDataSize = maxSize.HasValue;
			// For example, a size of 16384 gives innerLength 4 and, since the base class adds 4,
			// GetLength 8. A null size gives 0 and 4, and only the zero length field is written.
			var innerLength       = ( ushort )( hasMaxEarlyDataSize ? 4 : 0 );
			
			return new TypedTlsExtension< EarlyDataIndication >( ivocd.zxmle, this, WriteData, innerLength );

			void WriteData( jcebb b ) {
				b.fbbnw( innerLength );
				if( hasMaxEarlyDataSize )
					b.kzwvk( maxSize.Value );
			}
		}

		public bool Equals( EarlyDataIndication other ) {
			// Nullable == treats two nulls as equal, so a null size matches only another null.
			return this.IsInitialized == other.IsInitialized && this.MaxEarlyDataSize == other.MaxEarlyDataSize;
		}

		public override bool Equals( object obj ) {
			return obj != null && obj is EarlyDataIndication && this.Equals( ( EarlyDataIndication )obj );
		}

		public override int GetHashCode() {
			return unchecked((this.IsInitialized.GetHashCode()) * 397 ^ this.MaxEarlyDataSize.GetHashCode());
		}
	}
}

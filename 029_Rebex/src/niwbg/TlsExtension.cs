/*
 * Base of every TLS extension: it stores the type, a handshake kind and a WriteData action that
 * writes the part after the type field. An instance is either buffered, holding its bytes, or
 * writer-based, producing them through WriteData whenever Data is read, and ToBuffered turns the
 * second kind into the first. Create maps a type, and for one type also the handshake kind and
 * data size, to a TypedTlsExtension with the matching deserializer, and GetTyped returns the
 * decoded value. Write puts out the full type-plus-body form.
 */
using System;

namespace niwbg {
	abstract class TlsExtension : IEquatable< TlsExtension > {
		/// <summary>
		/// The total size, counting the type field, as set by each constructor.
		/// </summary>
		ushort length;
		public ushort GetLength() { return length; }
		gaksa< byte > data;
		ivocd extensionType;
		rimho handshakeType;
		
		const string InvalidTypeMessage = "Could not return TExtension.";

		/// <summary>
		/// Buffered form: WriteData copies the stored bytes, which begin with the length field, so
		/// length is two for the type plus extensionData.crbou.
		/// </summary>
		protected TlsExtension( ivocd extensionType, gaksa< byte > extensionData, rimho handshakeType ) {			
			WriteData = delegate( jcebb packetStream ) { oypod.dkyjr( packetStream, extensionData ); };
			this.extensionType = extensionType;
			this.data = extensionData;
			this.handshakeType = handshakeType;
			this.length = ( ushort )(2 + extensionData.crbou);
		}

		protected TlsExtension( ivocd extensionType, Action< jcebb > writeDataWithoutTypeFunc, rimho handshakeType, ushort extensionTlsLength ) :
			this( extensionType, writeDataWithoutTypeFunc, extensionTlsLength ) {

			this.handshakeType = handshakeType;
		}

		/// <summary>
		/// Writer form: data is left unset and the handshake kind defaults to rimho.ezdfs. length
		/// adds 4, for the type and the length field, to extensionTlsLength, which is the byte
		/// count after that field.
		/// </summary>
		protected TlsExtension( ivocd extensionType, Action< jcebb > writeDataWithoutTypeFunc, ushort extensionTlsLength ) {

			if( writeDataWithoutTypeFunc == null )
				throw new ArgumentNullException( nameof(writeDataWithoutTypeFunc) );

			this.extensionType = extensionType;
			this.WriteData = writeDataWithoutTypeFunc;
			this.length = ( ushort )(4 + extensionTlsLength);
			this.handshakeType = rimho.ezdfs;
		}

		public ivocd ExtensionType { get { return extensionType; } }
		public bool IsKnownType { get { return nwfth.kmmen( extensionType ); } }

		/// <summary>
		/// When data.ofrhu is true, the bytes are rebuilt on every read by running WriteData into a
		/// new jcebb; otherwise the stored bytes are returned.
		/// </summary>
		public gaksa< byte > Data {
			get {
				if( this.data.ofrhu ) {
					var ms = new jcebb();
					this.WriteData( ms );
					return ms.ytwbq();
				}

				return this.data;
			}
		}

		public Action< jcebb > WriteData { get; private set; }

		public rimho HandshakeType { get { return handshakeType; } }

		/// <summary>
		/// Writes the type as a ushort first, then the body from WriteData.
		/// </summary>
		public void Write( jcebb packetStream ) {
			if( packetStream == null )
				throw new ArgumentNullException( nameof(packetStream) );

			this.WriteType( packetStream );
			this.WriteData( packetStream );
		}

		public void WriteType( jcebb stream ) {
			stream.fbbnw( ( ushort )this.extensionType );
		}

		/// <summary>
		/// Returns this unchanged when bytes are already stored; otherwise it writes the body once
		/// and rebuilds the extension from those bytes.
		/// </summary>
		public TlsExtension ToBuffered() {
			if( this.data.ofrhu == false )
				return this;

			var ms = new jcebb();
			this.WriteData( ms );
				
			// The new typed wrapper is picked by Create from the type, handshake kind and the
			// written bytes.
			return Create( this.extensionType, ms.ytwbq(), handshakeType );
		}

		public bool Equals( TlsExtension other ) {
			return this.ExtensionType == other.ExtensionType && this.data.Equals( other.data );
		}

		/// <summary>
		/// Throws InvalidOperationException unless this object is a TypedTlsExtension of exactly
		/// TExtension. Otherwise the value comes from that object's GetValue.
		/// </summary>
		public TExtension GetTyped< TExtension >() where TExtension : struct {
			var typedThis = this as TypedTlsExtension< TExtension >;
			if( this is TypedTlsExtension< TExtension > == false )
				throw new InvalidOperationException( InvalidTypeMessage );
			return typedThis.GetValue();
		}
		
		public override bool Equals( object obj ) {
			return obj != null && obj is TlsExtension extension && Equals( extension );
		}
		
		public override int GetHashCode() {
			return this.data.GetHashCode() * 397 ^ ( ushort )this.ExtensionType;
		}
		
		public override string ToString() {
			return avkgg.tlrng( "{0}: data=byte[{1}]", nwfth.loyjw( this.ExtensionType ), this.Data.crbou );
		}

		
		/// <summary>
		/// Most types map to one value struct and its deserializer, and any type not listed falls
		/// back to brjaf.
		/// </summary>
		public static TlsExtension Create( ivocd type, gaksa< byte > data, rimho handshakeType ) {
			switch( type ) {
				case default( ivocd ):
					return new TypedTlsExtension< tmqod >( type, data, handshakeType, tmqod.chhwy );
				case ivocd.hhjxm:
					return new TypedTlsExtension< vqctr >( type, data, handshakeType, vqctr.zzkob );
				case ivocd.ltfdh:
					return new TypedTlsExtension< CookieExtension >( type, data, handshakeType, CookieExtension.Deserializer );
				case ivocd.zxmle:
					return new TypedTlsExtension< EarlyDataIndication >( type, data, handshakeType, EarlyDataIndication.Deserializer );
				case ivocd.odvqe:
					// For odvqe, handshake kind mvptz selects npqvh; otherwise data with crbou of
					// at most 4 selects xcckr, and longer data selects mybmj.
					if( handshakeType == rimho.mvptz )
						return new TypedTlsExtension< npqvh >( type, data, handshakeType, npqvh.xjcpp );
					if( data.crbou <= 4 )
						return new TypedTlsExtension< xcckr >( type, data, handshakeType, xcckr.snuia );
					return new TypedTlsExtension< mybmj >( type, data, handshakeType, mybmj.wkinv );

				case ivocd.rxzcu:
					return new TypedTlsExtension< uibqe >( type, data, handshakeType, uibqe.hpysl );
				case ivocd.vvwwm:
					return new TypedTlsExtension< CertificateAuthoritiesExtension >( type, data, handshakeType, CertificateAuthoritiesExtension.Deserializer );
				case ivocd.rmkkg:
					return new TypedTlsExtension< oricv >( type, data, handshakeType, oricv.ryrfj );

				case ivocd.naeqf:
					return new TypedTlsExtension< asqjr >( type, data, handshakeType, asqjr.zkqow );

				case ivocd.udlrm:
					return new TypedTlsExtension< ktnnu >( type, data, handshakeType, ktnnu.ntofq );
				case ivocd.ydmet:
					return new TypedTlsExtension< nstpl >( type, data, handshakeType, nstpl.agyay );
				case ivocd.bbzbb:
					return new TypedTlsExtension< sjsst >( type, data, handshakeType, sjsst.dwlvk );
				case ivocd.zqgin:
					return new TypedTlsExtension< nstpl >( ( ivocd )50, data, handshakeType, nstpl.agyay );

				default:
					return new TypedTlsExtension< brjaf >( type, data, handshakeType, brjaf.onyog );
			}
		}
	}
}

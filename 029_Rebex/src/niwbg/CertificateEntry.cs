/*
 * Holds one certificate entry: a type, either the certificate bytes or a subject public key info,
 * and the entry's extensions. The constructor builds an extension set from the list once, and the
 * jqnxh, icjbm and ajbte queries pass straight through to it. Equality and hashing combine the
 * type, both byte fields and the extension list.
 */
using System;
using System.Collections.Generic;

namespace niwbg {
    
    struct CertificateEntry : IEquatable< CertificateEntry >, zykjw {
        public const string EntryName = "CertificateEntry";

        /// <summary>
        /// The type picks the field that must be present. mjaok needs certData and lwyiv needs
        /// asn1SubjectPublicKeyInfo, each throwing ArgumentNullException when ofrhu is true; any
        /// other type throws ArgumentException. The field not checked is stored as given.
        /// </summary>
        public CertificateEntry( npdci type, gaksa< byte > asn1SubjectPublicKeyInfo, gaksa< byte > certData, gaksa< TlsExtension > extensions ) {
            
            if( ( type == npdci.mjaok ) ) {
                if( certData.ofrhu )
                    throw new ArgumentNullException( nameof(certData) );
            } else if( type == npdci.lwyiv ) {
                if( asn1SubjectPublicKeyInfo.ofrhu )
                    throw new ArgumentNullException( nameof(asn1SubjectPublicKeyInfo) );
            } else
                throw new ArgumentException( nameof(type) );

            this.certificateType = type;
            this.subjectPublicKeyInfo = asn1SubjectPublicKeyInfo;
            this.certificateData = certData;
            this.extensions = extensions;

            // The set is built once from the extensions and is used by every query method below.
            this.extensionSet = wwwgw.yfids( this.extensions );
        }

		npdci certificateType;
		public npdci CertificateType { get { return certificateType; } }
		
		gaksa< byte > subjectPublicKeyInfo;
		public gaksa< byte > SubjectPublicKeyInfo { get { return subjectPublicKeyInfo; } }
		
		gaksa< byte > certificateData;
		public gaksa< byte > CertificateData { get { return certificateData; } }

        public gaksa< byte > GetData() {
	        // Returns the certificate bytes for mjaok and the subject public key info for any
	        // other type.
	        return CertificateType != npdci.mjaok ? SubjectPublicKeyInfo : CertificateData;
        }
        
		gaksa< TlsExtension > extensions;
		public gaksa< TlsExtension > Extensions { get { return extensions; } }
		
		zykjw extensionSet;
		public zykjw ExtensionSet { get { return extensionSet; } }

        public IEnumerable< TlsExtension > jqnxh( ivocd extensionType ) { return ExtensionSet.jqnxh( extensionType ); }
        public int icjbm() { return ExtensionSet.icjbm(); }
        public bool ajbte( ivocd extensionType ) { return ExtensionSet.ajbte( extensionType ); }

        public bool Equals( CertificateEntry other ) {
	        return this.CertificateType == other.CertificateType &&
	               this.SubjectPublicKeyInfo.Equals( other.SubjectPublicKeyInfo ) &&
	               this.CertificateData.Equals( other.CertificateData ) &&
	               this.Extensions.Equals( other.Extensions );
        }

        public override bool Equals( object obj ) {
            return obj != null && obj is CertificateEntry && this.Equals( ( CertificateEntry )obj );
        }

        public override int GetHashCode() {
	        // Multiplies by 397 and XORs in each field's hash in turn. unchecked makes any
	        // overflow wrap instead of throwing in a checked context.
	        return unchecked((( ( int )this.CertificateType * 397 ^ this.SubjectPublicKeyInfo.GetHashCode() ) * 397 ^ this.CertificateData.GetHashCode()) * 397 ^ this.Extensions.GetHashCode());
        }
        
        public override string ToString() {
	        return maaio.hrfsl( this, new bvxwl() ).ToString();
        }
	}
}

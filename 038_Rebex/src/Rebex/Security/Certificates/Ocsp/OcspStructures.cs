using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Certificates.Ocsp
{
    /// <summary>
    /// Class represents to-be-signed part of OCSP request.
    /// </summary>
    internal class TbsRequest : IAsn1Node
    {
        /// <summary>
        /// Version 0 is the DEFAULT value, so Save leaves it out, since DER never encodes a
        /// default.
        /// </summary>
        private const int DEFAULT_VERSION = 0;

        private IntegerNode _version;
        private GeneralName _requestorName;
        private OcspSingleRequestCollection _requestList;
        private OcspExtensionCollection _extensions;

        /// <summary>
        /// Gets a value indicating a collection of certificates, which revocation status is requested.
        /// </summary>
        public OcspSingleRequestCollection Requests
        {
            get { return _requestList; }
        }

        /// <summary>
        /// Gets a value that contains X.509 extensions attached to this OCSP request.
        /// </summary>
        public OcspExtensionCollection Extensions
        {
            // Callers never see null: a request without extensions gets an empty read-only
            // collection, created once on first access.
            get { return _extensions ?? (_extensions = OcspExtensionCollection.CreateReadOnly()); }
        }

        internal TbsRequest() { }

        /// <summary>
        /// certIds must not be null. An empty array gives an empty request list. Extensions are
        /// kept only when at least one is given.
        /// </summary>
        public TbsRequest(GeneralName requestorName, OcspCertId[] certIds, params OcspExtension[] extensions)
        {
            _requestorName = requestorName;
            _requestList = new OcspSingleRequestCollection();
            foreach (var certId in certIds)
            {
                _requestList.Add(new OcspSingleRequest(certId));
            }
            if (extensions != null && extensions.Length > 0)
            {
                _extensions = OcspExtensionCollection.CreateReadOnly(extensions);
            }
        }

        void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
        {
            Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
        }

        /// <summary>
        /// Positions of 0x1_0000 plus n stand for the context tag [n]. Plain positions count only
        /// the untagged elements, so the request list is 0 even when tagged fields come before it.
        /// </summary>
        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            switch (position)
            {
                case 0x1_0000: // [0] v3
                    _version = new IntegerNode();
                    return new ExplicitNode(_version, 0);
                case 0x1_0001: // [1] v3
                    _requestorName = new GeneralName();
                    return new ExplicitNode(_requestorName, 1);

                case 0x0000: // sequence of;
                    _requestList = new OcspSingleRequestCollection();
                    return _requestList;

                case 0x1_0002: // [2] v3
                    _extensions = new OcspExtensionCollection();
                    return new ExplicitNode(_extensions, 2);
                default:
                    return null;
            }
        }

        void IAsn1Node.Finish()
        {
            // The request list is the only mandatory field. Extensions are made read-only once
            // decoding ends.
            if (_requestList == null)
            {
                throw new CryptographicException("RequestList not found in OcspRequest.");
            }
            _extensions?.SetReadOnly();
        }

        void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
        {
        }

        /// <summary>
        /// Fields must be written in schema order: version, requestor name, request list,
        /// extensions. Optional fields that are absent or empty are left out.
        /// </summary>
        void IAsn1Node.Save(Asn1Encoder output)
        {
            var items = new List<IAsn1Node>();

            if (_version != null && _version.ToInt32() != DEFAULT_VERSION)
            {
                items.Add(new ExplicitNode(_version, 0));
            }
            if (_requestorName != null)
            {
                items.Add(new ExplicitNode(_requestorName, 1));
            }
            items.Add(_requestList);
            if (_extensions != null && _extensions.Count > 0)
            {
                items.Add(new ExplicitNode(_extensions, 2));
            }

            output.WriteSequence(items);
        }
    }

    /// <summary>
    /// Represents tbsRequest.requestorSignature part of OCSP request.
    /// </summary>
    internal class OcspRequestSignature : IAsn1Node
    {
        private AlgorithmIdentifier _signatureAlgorithm;
        private BitStringNode _signature;
        /// <summary>
        /// The certificates are optional and are written only when there is at least one.
        /// </summary>
        private CertificateCollection _certs;

        /// <summary>
        /// Initializes a new instance of the <see cref="OcspRequestSignature"/> class.
        /// </summary>
        internal OcspRequestSignature() { }

        void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
        {
            Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
        }

        /// <summary>
        /// Creates a new ASN.1 node and map it to its position and type of
        /// tag value part of ASN.1 in the signature part of the OCSP request.
        /// </summary>
        /// <param name="type">Type of ASN.1 tag value.</param>
        /// <param name="constructed"><b>true</b> if the value uses the constructed form; otherwise, <b>false</b>.</param>
        /// <param name="position">Position of tag value part in ASN.1.</param>
        /// <returns>ASN.1 node that represents signature algorithm, signature or certificates, or <b>null</b>.</returns>
        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            switch (position)
            {
                case 0: // #1
                    _signatureAlgorithm = new AlgorithmIdentifier();
                    return _signatureAlgorithm;
                case 1: // #2
                    _signature = new BitStringNode();
                    return _signature;
                case 0x1_0000: // [0] v3
                    _certs = new CertificateCollection(false);
                    return new ExplicitNode(_certs, 0);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Called when decoding of the node is finished.
        /// </summary>
        /// <remarks>This method may do final checks.</remarks>
        void IAsn1Node.Finish()
        {
            // Algorithm and signature are mandatory. A signature block without them is rejected.
            if (_signatureAlgorithm == null)
            {
                throw new CryptographicException("SignatureAlgorithm not found in OcspRequest.");
            }
            if (_signature == null)
            {
                throw new CryptographicException("Signature not found in OcspRequest.");
            }
        }

        /// <summary>
        /// Grows the ASN.1 node content.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
        {
        }

        /// <summary>
        /// Saves this instance to output specified by <paramref name="output">Asn1Encoder class</paramref>.
        /// </summary>
        /// <param name="output">The output.</param>
        void IAsn1Node.Save(Asn1Encoder output)
        {
            if (_certs == null || _certs.Count == 0)
            {
                output.WriteSequence(_signatureAlgorithm, _signature);
                return;
            }

            output.WriteSequence(_signatureAlgorithm, _signature, new ExplicitNode(_certs, 0));
        }
    }

    /// <summary>
    /// Represents set of individual query items that will be part of
    /// OCSP request.
    /// </summary>
    internal class OcspSingleRequestCollection : CryptographicCollection<OcspSingleRequest>, IAsn1Node
    {
        public OcspSingleRequestCollection()
            : base(Asn1Type.Sequence) { }

        /// <summary>
        /// Creates a new ASN.1 node for an individual query item
        /// of the OCSP request list and adds it to this collection.
        /// </summary>
        /// <param name="type">Type of ASN.1 tag value.</param>
        /// <param name="constructed"><b>true</b> if the value uses the constructed form; otherwise, <b>false</b>.</param>
        /// <param name="position">Position of tag value part in ASN.1.</param>
        /// <returns>ASN.1 node that represents a single OCSP request.</returns>
        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            // Every element becomes a request whatever its tag. OcspSingleRequest.Begin rejects
            // anything that is not a SEQUENCE.
            var item = new OcspSingleRequest();
            Items.Add(item);
            return item;
        }
    }

    /// <summary>
    /// Represents OCSP individual query for single certificate.
    /// </summary>
    internal class OcspSingleRequest : IAsn1Node
    {
        private OcspCertId _reqCert;
        private OcspExtensionCollection _extensions;

        /// <summary>
        /// Gets a value indicating certificate, which revocation status is asked for.
        /// </summary>
        public OcspCertId CertId
        {
            get { return _reqCert; }
        }

        /// <summary>
        /// Gets a value that contains X.509 extensions attached to this OCSP request.
        /// </summary>
        public OcspExtensionCollection Extensions
        {
            // Like TbsRequest.Extensions, this never returns null.
            get { return _extensions ?? (_extensions = OcspExtensionCollection.CreateReadOnly()); }
        }

        internal OcspSingleRequest()
        {
        }

        public OcspSingleRequest(OcspCertId certId)
        {
            _reqCert = certId;
        }

        void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
        {
            Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
        }

        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            switch (position)
            {
                case 0: // #1
                    _reqCert = new OcspCertId();
                    return _reqCert;

                case 0x1_0000: // [0] v3
                    _extensions = new OcspExtensionCollection();
                    return new ExplicitNode(_extensions, 0);
                default:
                    return null;
            }
        }

        void IAsn1Node.Finish()
        {
            // CertID is mandatory. Per-request extensions are optional and are locked after
            // decoding.
            if (_reqCert == null)
            {
                throw new CryptographicException("CertID not found in OcspRequest.");
            }
            _extensions?.SetReadOnly();
        }

        void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
        {
        }

        void IAsn1Node.Save(Asn1Encoder output)
        {
            // Empty extensions are dropped so that the encoding holds only the CertID.
            if (_extensions == null || _extensions.Count == 0)
            {
                output.WriteSequence(_reqCert);
                return;
            }
            output.WriteSequence(_reqCert, new ExplicitNode(_extensions, 0));
        }
    }

    /// <summary>
    /// Represents OCSP ResponderID part of ASN.1 definition.
    /// </summary>
    internal class OcspResponderId
    {
        /// <summary>
        /// ResponderID is a CHOICE. Each public constructor sets exactly one of name or key hash.
        /// </summary>
        private DistinguishedNameNode _name;
        private OctetStringNode _keyHash;

        /// <summary>
        /// Initializes a new instance of the <see cref="OcspResponderId"/> class from ASN decoder.
        /// </summary>
        internal OcspResponderId() { }

        public OcspResponderId(DistinguishedName name)
        {
            _name = new DistinguishedNameNode(name);
        }

        public OcspResponderId(byte[] keyHashSha1)
        {
            _keyHash = new OctetStringNode(keyHashSha1);
        }

        /// <summary>
        /// Creates a new ASN.1 node and map it to its position and type of
        /// tag value part of ASN.1 in the OCSP ResponderID.
        /// </summary>
        /// <param name="type">Type of ASN.1 tag value.</param>
        /// <param name="constructed"><b>true</b> if the value uses the constructed form; otherwise, <b>false</b>.</param>
        /// <param name="position">Position of tag value part in ASN.1.</param>
        /// <returns>ASN.1 node that represents responder's name or key hash, or <b>null</b>.</returns>
        public static IAsn1Node CreateNode(Asn1Type type, bool constructed, int position)
        {
            // [1] selects the responder's distinguished name, and [2] selects its key hash.
            switch (position)
            {
                case 0x1_0001: // [1]
                    return new DistinguishedNameNode(); // CHOICE
                case 0x1_0002: // [2]
                    return new OctetStringNode(); // CHOICE
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Represents an OCSP response.
    /// </summary>
    internal class OcspResponse : IAsn1Node
    {
        private OcspResponseStatus _status;
        private EnumeratedNode _statusRaw;
        private ResponseBytes _responseBytes;

        public OcspResponseStatus Status
        {
            get { return _status; }
        }

        internal BasicOcspResponse Response
        {
            get { return _responseBytes?.Response; }
        }

        internal TbsResponseData ResponseData
        {
            get { return Response?.ResponseData; }
        }

        internal OcspResponse() { }

        /// <summary>
        /// Success requires response data. Other statuses may carry none.
        /// </summary>
        internal OcspResponse(OcspResponseStatus status, BasicOcspResponse response)
        {
            if (status == OcspResponseStatus.Success && response == null)
            {
                throw new ArgumentException("OcspResponse cannot be null if OcspResponseStatus.Success was specified.", nameof(response));
            }
            _status = status;
            _statusRaw = new EnumeratedNode((int)status);
            if (response != null)
            {
                _responseBytes = new ResponseBytes(response);
            }
        }

        internal OcspResponse(OcspResponseStatus status)
        {
            _status = status;
            _statusRaw = new EnumeratedNode((int)status);
        }

        public OcspResponse(OcspResponseStatus status, Certificate responder, DateTime producedAt, OcspSingleResponseCollection responses, params OcspExtension[] extensions)
            : this(status, GetBasicResponse(responder, producedAt, responses, extensions))
        { }

        /// <summary>
        /// The response is signed with SHA-1 using the responder certificate, and that
        /// certificate's subject becomes the ResponderID.
        /// </summary>
        static BasicOcspResponse GetBasicResponse(Certificate responder, DateTime producedAt,
            OcspSingleResponseCollection responses, OcspExtension[] extensions)
        {
            var signer = new CertificateSigner(responder, SignatureHashAlgorithm.SHA1);
            return new BasicOcspResponse(signer, responder.GetSubject(), producedAt, responses, extensions);
        }

        void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
        {
            Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
        }

        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            switch (position)
            {
                case 0: // #1
                    _statusRaw = new EnumeratedNode();
                    return _statusRaw;

                case 0x1_0000: // [0] optional
                    _responseBytes = new ResponseBytes();
                    return new ExplicitNode(_responseBytes, 0);
                default:
                    return null;
            }
        }

        void IAsn1Node.Finish()
        {
            if (_statusRaw == null)
            {
                throw new CryptographicException("OcspResponseStatus not found in OcspResponse.");
            }
            // A status ENUMERATED with no value becomes -1 instead of failing the decode.
            _status = (OcspResponseStatus)(_statusRaw.SingleValue ?? -1);

            // Only a successful response must carry ResponseBytes. Error statuses are valid
            // without them.
            if (_status == OcspResponseStatus.Success && _responseBytes == null)
            {
                throw new CryptographicException("ResponseBytes not found in OcspResponse.");
            }
        }

        void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
        {
        }

        void IAsn1Node.Save(Asn1Encoder output)
        {
            if (_responseBytes == null)
            {
                output.WriteSequence(_statusRaw);
                return;
            }
            output.WriteSequence(_statusRaw, new ExplicitNode(_responseBytes, 0));
        }

        public byte[] Encode()
        {
            return Asn1Encoder.Encode(this);
        }

        /// <summary>
        /// Parses the OcspResponse from specified stream.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>OcspResponse instance parsed from data specified by the <paramref name="input"/> stream, or <b>null</b>.</returns>
        internal static OcspResponse Parse(Stream input, ILog logger = null)
        {
            // Only CryptographicException, which the node checks throw, is turned into a null
            // result. Stream and other errors still propagate.
            try
            {
                var response = new OcspResponse();
                using (var decoder = new Asn1Decoder(response))
                {
                    input.CopyTo(decoder);
                }
                return response;
            }
            catch (CryptographicException ex)
            {
                logger?.WriteFormat(LogLevel.Error, "OCSP", "Unable to parse OCSP response: {0}", ex);
                return null;
            }
        }

#region OCSP response validation

        /// <summary>
        /// Response must be present, so this is only meaningful for a Success response. A result of
        /// 0 means valid; otherwise it holds ValidationStatus flags.
        /// </summary>
        internal ValidationStatus Verify(Certificate authority, DateTime? validationDate, bool strictTimeCheck, ILog logger)
        {
            logger = logger ?? LogWriterHolder.None;
            var algorithm = Response.SignatureAlgorithm.GetHashingAlgorithmId(false);
            // A hash algorithm id of 0 means the signature algorithm is not recognised.
            if (algorithm == 0)
            {
                return ValidationStatus.UnsupportedSignatureAlgorithm;
            }

            var certificates = Response.Certificates;
            // This loop runs at most once. Every path either breaks, which falls back to checking
            // the response against the authority itself, or returns.
            while (certificates != null && certificates.Count > 0)
            {
                ValidationStatus status = 0;
                // The first embedded certificate is treated as the delegated responder.
                var responder = certificates[0];

                /*
                  Its certificate is issued by the authority that is
                  accepted to be the source of OCSP status information for the
                  Certificate in question, AND includes a value of id-kp-
                  OCSPSigning in an ExtendedKeyUsage extension.
                  If the replyTo has those two characteristics, then the
                  replyTo may be used to check the status of the
                  certificate.  
                  Otherwise, the replyTo's advice must not be
                  considered.
                 http://tools.ietf.org/html/rfc2560#section-4.2.2.2
                */
                var usage = responder.GetEnhancedUsage();
                // This OID is id-kp-OCSPSigning. Without it the certificate cannot act for the
                // authority.
                if (usage == null || Array.IndexOf(usage, "1.3.6.1.5.5.7.3.9") < 0)
                {
                    logger.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - no OcspSigning key usage.");
                    break;
                }

                if (!responder.GetIssuer().Equals(authority.GetSubject()))
                {
                    logger.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - not issued by same authority.");
                    break;
                }

                // With a single certificate, or when the second one carries the authority's own
                // key, the responder is checked directly against the authority. Otherwise the
                // embedded certificates must form a valid chain, and revocation is not checked.
                if ((certificates.Count == 1) || ByteArrayHelper.Compare(authority.GetPublicKey(), certificates[1].GetPublicKey()))
                {
                    if (!responder.VerifyIssuerSignature(authority))
                    {
                        logger.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - certificate signature is not valid.");
                        break;
                    }
                }
                else
                {
                    var chain = new CertificateChain(certificates.ToArray());
                    var result = chain.Validate(ValidationOptions.SkipRevocationCheck);
                    if (!result.Valid)
                    {
                        logger.WriteFormat(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - chain is not valid (0x{0:X8} - {1}).", result.NativeErrorCode, result.Status);
                        break;
                    }
                }

                // Both branches only log. This method never checks the delegated signer's
                // revocation.
                if (responder.Extensions.Any(ext => ext.Oid == "1.3.6.1.5.5.7.48.1.5"))
                {
                    logger.Write(LogLevel.Debug, "OCSP", "Skipping revocation check of delegated OCSP signer (due to 'ocsp-nocheck' extension).");
                }
                else
                {
                    var aia = responder.GetAuthorityInfoAccess();
                    var crl = responder.GetCrlDistributionPoints();
                    logger.WriteFormat(LogLevel.Debug, "OCSP", "Skipping revocation check of delegated OCSP signer ('ocsp-nocheck' extension not found). Issued with AuthorityInfoAccess: {0}, CRL points: {1}.",
                        aia == null ? "<null>" : aia.Count.ToString(),
                        crl == null ? "<null>" : crl.Count.ToString());
                }

                // The response signature is checked only after the signer itself has been
                // accepted.
                if (!Response.VerifySignature(responder))
                {
                    logger.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - response signature is not valid.");
                    break;
                }

                // The start date is enforced only under strictTimeCheck, while the expiry date is
                // always enforced. A time failure is returned as it is and does not fall back to
                // the authority.
                if (validationDate != null)
                {
                    var date = validationDate.Value.ToUtc();
                    if (strictTimeCheck && date < responder.GetEffectiveDate().ToUtc())
                    {
                        status |= ValidationStatus.TimeNotValid;
                    }
                    if (date > responder.GetExpirationDate().ToUtc())
                    {
                        status |= ValidationStatus.TimeNotValid;
                    }
                }

                return status;
            }

            // With no usable delegated signer, the authority must have signed the response itself.
            if (Response.VerifySignature(authority))
            {
                return 0;
            }
            return ValidationStatus.SignatureNotValid;
        }

#endregion
    }
}

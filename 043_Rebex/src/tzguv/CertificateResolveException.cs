/*
 * Certificate exception carrying the failing URI, its eosxo code, a wmqbi.oiasi origin that
 * defaults to tqoko, and an optional native error number. Its message comes from
 * CertificateError.GetMessage, so an unlisted code falls back to the inner exception's message.
 */
using Rebex.Security.Certificates;
using System;

namespace tzguv
{
  public class CertificateResolveException : CertificateException
  {
    private readonly string certificateUri;
    private readonly eosxo errorCode;
    private readonly wmqbi.oiasi origin;
    private readonly int? nativeError;

    public string CertificateUri => this.certificateUri;

    public eosxo ErrorCode => this.errorCode;

    public wmqbi.oiasi Origin => this.origin;

    public int? NativeError => this.nativeError;

    public CertificateResolveException(
      string certificateUri,
      eosxo errorCode,
      Exception innerException = null,
      wmqbi.oiasi origin = wmqbi.oiasi.tqoko,
      int? nativeError = null)
      : base(CertificateError.GetMessage(errorCode, innerException), innerException)
    {
      this.certificateUri = certificateUri;
      this.errorCode = errorCode;
      this.origin = origin;
      this.nativeError = nativeError;
    }
  }
}

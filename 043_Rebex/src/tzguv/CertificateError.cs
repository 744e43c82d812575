/*
 * Pairs a certificate URI with an eosxo code and an optional exception, and turns the code into an
 * English message through GetMessage, which Message, ToString and CertificateResolveException all
 * use.
 */
using System;

namespace tzguv
{
  public struct CertificateError
  {
    public string CertificateUri;
    public eosxo Code;
    public Exception Error;

    /// <summary>
    /// Computed on every read, so later changes to the public Code or Error fields show up here.
    /// </summary>
    public string Message
    {
      get => CertificateError.GetMessage(this.Code, this.Error);
    }

    public CertificateError(string certificateUri, eosxo code, Exception error = null)
    {
      this.CertificateUri = certificateUri;
      this.Code = code;
      this.Error = error;
    }

    public override string ToString() => this.Message;

    /// <summary>
    /// Each listed code returns fixed text and ignores error; any other code returns the
    /// exception's message when it is non-empty. For example, an unlisted code with a null error,
    /// or with an error whose message is empty, gives the generic sentence.
    /// </summary>
    public static string GetMessage(eosxo code, Exception error = null)
    {
      switch (code)
      {
        case eosxo.kjgio:
          return "No error.";
        case eosxo.shfoo:
          return "Specified certificate URI is invalid.";
        case eosxo.gzdut:
          return "Specified store location is invalid.";
        case eosxo.aekpg:
          return "Specified certificate URI contains not allowed parameters.";
        case eosxo.rdfkz:
          return "Specified certificate URI contains duplicate parameters.";
        case eosxo.jrumu:
          return "Certificate not found at specified location.";
        case eosxo.mpzcw:
          return "Private key not found at specified location.";
        case eosxo.zvxgy:
          return "Specified certificate resulted in an empty certificate chain.";
        case eosxo.vupdi:
          return "Specified certificate file is corrupted or password is invalid.";
        case eosxo.hjzxi:
          return "Specified key file is corrupted or password is invalid.";
        case eosxo.jwnts:
          return "Specified certificate has no associated private key.";
        case eosxo.fqyla:
          return "Unable to open specified Certificate Store.";
        case eosxo.ffsym:
          return "Unable to iterate certificates in specified Certificate Store.";
        case eosxo.ctyrw:
          return "Unable to build chain from specified certificate.";
        case eosxo.evatf:
          return "Specified certificate is either corrupted or uses unsupported format.";
        default:
          // The null-conditional access keeps a null error from throwing here.
          string message = error?.Message;
          bool flag = !string.IsNullOrEmpty(message);
          return flag ? error.Message : "A certificate error occurred.";
      }
    }
  }
}

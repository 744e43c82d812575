namespace SftpServerSample.Services.Ssh2;

/// <summary>
/// key source taken from a certificate store
/// </summary>
public sealed record CertificateStoreKeySource(oaieo Store, wqmzu Certificate, yhibi xyhsa) : vagpw(xyhsa)
{
   /// <summary>
   /// readable location of the certificate
   /// </summary>
   public string Location => $"store:{Store.mmamm}/{Store.pqodh}/{Certificate.vluin.bcxkt}";
}

/*
 * Public; indra returns a Rebex.Net.TlsCertificateAcceptance from pwrna info, a source string and
 * a havyd target.
 */
namespace belreno
{
    public interface mruow
    {
        Rebex.Net.TlsCertificateAcceptance indra(pwrna info, string source, havyd target);
    }
}

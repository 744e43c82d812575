/*
 * Pairs a signature value with its algorithm. The constructor refuses the default algorithm value,
 * while the signature bytes are stored as given without any check.
 */
namespace tvxml;

internal class dadoz
{
    [tzvij]
    private mepqk<byte> signature;
    private puofs algorithm;

    public mepqk<byte> ltdmy => signature;

    public puofs iqrka
    {
        get
        {
            return algorithm;
        }
        private set
        {
            algorithm = value;
        }
    }

    public dadoz(mepqk<byte> signatureValue, puofs signatureAlgorithm)
    {
        if (signatureAlgorithm == default(puofs))
        {
            throw new System.ArgumentException("signatureAlgorithm");
        }

        iqrka = signatureAlgorithm;
        signature = signatureValue;
    }
}

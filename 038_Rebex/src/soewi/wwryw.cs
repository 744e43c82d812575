/*
 * Converts RSA keys between RSAParameters and a private blob holding Modulus, Exponent, D,
 * InverseQ, P and Q in that order; the public blob comes straight from key.ymtet().kmkxg().
 */
namespace soewi
{
    internal class wwryw : jjire
    {
        public vcfdo ctvrn(pommh reader, string keyType)
        {
            System.Security.Cryptography.RSAParameters parameters = default(System.Security.Cryptography.RSAParameters);
            // Fields are read with zmcxx in the order vedjv writes them with mcdkt; reordering
            // either side breaks round trips.
            parameters.Modulus = reader.zmcxx();
            parameters.Exponent = reader.zmcxx();
            parameters.D = reader.zmcxx();
            parameters.InverseQ = reader.zmcxx();
            parameters.P = reader.zmcxx();
            parameters.Q = reader.zmcxx();
            return new vcfdo(parameters);
        }

        public klftr vedjv(vcfdo key)
        {
            System.Security.Cryptography.RSAParameters parameters = key.gzksp();
            var writer = new pommh();
            writer.mcdkt(parameters.Modulus);
            writer.mcdkt(parameters.Exponent);
            writer.mcdkt(parameters.D);
            writer.mcdkt(parameters.InverseQ);
            writer.mcdkt(parameters.P);
            writer.mcdkt(parameters.Q);
            return new klftr(key.ymtet().kmkxg(), writer.wdqzz());
        }
    }
}

/*
 * Three bool checks, each taking a current value, its issuer and an available argument.
 */
namespace kqsdr
{
    internal interface zqgxv
    {
        bool qkuiu(
            ghmis current,
            ghmis issuer,
            sionk available);

        bool glyja(
            lhyrn
                current,
            lhyrn
                issuer,
            sionk
                available);

        /// <summary>
        /// Takes the same lhyrn pair as glyja, but the available argument is a qjvif rather than a
        /// sionk.
        /// </summary>
        bool qabzx(
            lhyrn
                current,
            lhyrn
                issuer,
            qjvif
                available);
    }
}

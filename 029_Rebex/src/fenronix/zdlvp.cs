/*
 * A taqgv<int> method and a string property.
 */
namespace fenronix
{
    internal interface zdlvp
    {
        taqgv<int> dkdva();

        string vjnvt { get; }
    }
}

/*
 * Fills pass, confirmPass, properties and flags out values, and offers a cwagm, a taqgv<bool> over
 * strings and a void call.
 */
namespace fenronix
{
    internal interface zpylu
    {
        void unmdl(out string pass, out string confirmPass, out string[] properties, out bool[] flags);

        cwagm pioim();

        taqgv<bool> tncsj(string[] values);

        void jybar();
    }
}

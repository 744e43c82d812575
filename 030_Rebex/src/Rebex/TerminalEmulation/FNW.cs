/*
 * Declares an internal interface with four void methods and CI, which updates two ints by
 * reference and outputs a CursorStyle.
 */
namespace Rebex.TerminalEmulation
{
    internal interface FNW
    {
        void FI();
        void KI();

        void AI(ActionRequestEventArgs B);

        void JI();
        void CI(ref int B, ref int R, bool I, out CursorStyle A);
    }
}

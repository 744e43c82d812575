/*
 * Subclass of abhfi that adds nothing: it passes its arguments on and fixes the state to
 * jykys.chopi.
 */
namespace swhhl
{
    internal class jilbc : abhfi
    {
        public jilbc(bbmsm machine, abhfi previous, uhcae session) : base(machine, session, previous, jykys.chopi)
        {
        }
    }
}

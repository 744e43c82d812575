/*
 * Collects qkpuc items: each huybe call ignores its arguments, appends a new qkpuc to vcsjq and
 * returns that item; edfwm does nothing.
 */
using Rebex.Security.Cryptography;

namespace wngis
{
    internal class disla : CryptographicCollection<qkpuc>, bcdtt
    {
        #region Constructor, member variables, properties, methods

        public disla()
            : base(vhyax.bylvk)
        {
        }

        bcdtt bcdtt.huybe(vhyax algorithm, bool zeroIV, int rounds)
        {
            // Repeated calls never share an item, because each call creates its own.
            qkpuc item = new qkpuc();
            vcsjq.Add(item);
            return item;
        }

        void bcdtt.edfwm()
        {
        }
        #endregion
    }
}

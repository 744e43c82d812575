/*
 * Collection of dkkul entries that, on reading, creates and appends a new dkkul for every child,
 * whatever its tag.
 */
using Rebex.Security.Cryptography;

namespace krqyc
{
    public class dttvp : mcnaj<dkkul>, gtkmn
    {
        public dttvp()
            : base(qnuru.nnwfa)
        {
        }

        gtkmn gtkmn.rxsjg(qnuru type, bool constructed, int tag)
        {
            dkkul obj = new dkkul();
            opcdm.Add(obj);
            return obj;
        }
    }
}

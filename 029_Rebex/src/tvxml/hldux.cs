/*
 * Subclass of nonac over an SSH channel read stream whose overrides do no work: the void hook is
 * empty and each ValueTask hook returns the shared hcrrp.wvwpo value.
 */
using System.Threading.Tasks;

namespace tvxml
{
    internal class hldux : nonac
    {
        /// <summary>
        /// Hands the stream and owner unchanged to the nonac constructor and keeps no state of its
        /// own.
        /// </summary>
        public hldux(Rebex.Net.SshChannelReadStream stream, ljuog owner)
            : base(stream, owner)
        {
        }

        protected override void vdyxm(string text, int first, int second)
        {
        }

        protected override ValueTask xwkpd(xjoui item, string text)
        {
            return hcrrp.wvwpo;
        }

        protected override ValueTask riztg()
        {
            return hcrrp.wvwpo;
        }

        protected override ValueTask ggwiz(nonac.nqkvn record)
        {
            return hcrrp.wvwpo;
        }

        protected override ValueTask wtvjm()
        {
            return hcrrp.wvwpo;
        }
    }
}

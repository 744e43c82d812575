/*
 * Provides a parser for jkzaw that maps no element to any field: uyzam only runs the common loop
 * of qqgqu, uzcoh, ibdvv and ovvrv and leaves target as it was. anakf returns the instance
 * nddso.peips yields for a name or builds and registers one; cujll, gftdj and plsil call it with a
 * null name to get their fallback.
 */
namespace alvodor
{
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class suzmd : loqhh<jkzaw>
    {
        public static suzmd anakf(string name)
        {
            suzmd m = nddso.peips<suzmd>(name);
            if ((m == null))
            {
                m = new suzmd(name);
                nddso.qovip(m);
            }
            return m;
        }

        public suzmd(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, jkzaw target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            do
            {
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            return;
        }
    }
}

/*
 * A directory-free file node: it passes the file kind and a false root flag to the base, and fgxxm
 * rebuilds it under a new parent with the same name, provider, attributes, time info and context.
 */
namespace briletia
{
    internal class VfsFileNode: qjmbc, lkrfi
    {
        public VfsFileNode(
            string name,
            cgxrb parentNode = null,
            cbpht fsProvider = null,
            dgklh attributes = null,
            twjaa nodeTimeInfo = null,
            object context = null) :
            base(name, yfuhu.briletia_vak_File, parentNode, fsProvider, attributes, false, nodeTimeInfo, context)
        { }

        protected override eylkk fgxxm(cgxrb p0)
            => new VfsFileNode(this.ppzwq, p0, this.kltej, this.boxcx, this.bqzwt, this.ekwdj);
    }
}

/*
 * Subclasses WUO, passing construction to the base; Protocol calls XNN before reading
 * ZB.RealPath.KN, and SB hands directory, info and this instance to SZO.B.
 */
namespace Rebex.IO.FileSystem.Internal
{
    internal class SUO : WUO
    {
        public SUO(IVO directory, WBO info) : base(directory, info)
        {
        }

        public override string Protocol
        {
            get { XNN(); return ZB.RealPath.KN; }
        }

        protected override NT SB(NT directory, NJ info)
        {
            return SZO.B(directory, info, this);
        }
    }
}

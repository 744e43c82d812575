/*
 * Combines DBO with the XT, NT and IEnumerable<NT> interfaces, adding only a constructor that
 * passes every argument to DBO, with tree defaulting to null.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
    internal class TBO : DBO, XT, NT, IEnumerable<NT>, IEnumerable
    {
        public TBO(XT directory, NJ info, NT fileSystem, DT tree = null)
            : base(directory, info, fileSystem, tree)
        {
        }
    }
}

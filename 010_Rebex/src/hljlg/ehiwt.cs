/*
 * Subclass of ozlqr that hands its provider and path mapping to the base, returns ppupn after
 * calling anwyr, and delegates obacu to twdog.aytov.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Provider;
using hljlg;

namespace hljlg
{
    internal class ehiwt : ozlqr
    {
        public ehiwt(mqbzh vfsProvider, ybufl pathMapping) : base(vfsProvider, pathMapping)
        {
        }

        public override string ppupn
        {
            get
            {
                // anwyr runs before every read of the returned value.
                anwyr();
                return kloic.jftna.fuhfo;
            }
        }

        #region Read-write Operations

        protected override luzvg obacu(luzvg directory_, ofuxs factory)
        {
            // Passes this instance along and returns the result unchanged.
            return twdog.aytov(directory_, factory, this);
        }

        #endregion Read-write Operations

    }
}

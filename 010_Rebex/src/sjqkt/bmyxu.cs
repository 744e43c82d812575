using Rebex.IO.FileSystem;

namespace sjqkt
{
    /// <summary>
    /// A class implementing the <see cref="cvtbz" /> interface, which resolves child records on demand and discards them
    /// immediately afterwards.
    /// </summary>
    class bmyxu : lobzi, cvtbz
    {
        /// <summary>
        /// Adds nothing to lobzi; it exists so the wrapper also satisfies cvtbz.
        /// </summary>
        public bmyxu(
            cvtbz file,
            kpyfk path,
            atzyw parent,
            ftkuq provider = null)
            : base(file, path, parent, provider)
        { }
    }
}

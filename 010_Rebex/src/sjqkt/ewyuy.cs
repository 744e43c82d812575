using Rebex.IO.FileSystem;

namespace sjqkt
{
    /// <summary>
    /// A class implementing the <see cref="cvtbz" /> interface, which can be used by virtual node providers.
    /// </summary>
    class ewyuy : dbrxm, cvtbz
    {
        /// <summary>
        /// File node; isRoot is always false because a file cannot be a root.
        /// </summary>
        public ewyuy(
            string name,
            jmdqe parent = null,
            ftkuq provider = null,
            NodeAttributes attributes = null,
            NodeTimeInfo timeInfo = null,
            object customData = null)
            : base(name, NodeType.File, parent, provider, attributes, false, timeInfo, customData)
        {
        }

        /// <summary>
        /// Copy for a new parent that keeps the name, provider, attributes, time info and custom
        /// data.
        /// </summary>
        protected override atzyw hdqbq(jmdqe parent) => new ewyuy(fbgxc, parent, tocuc, jhnsz, pqgdb, cfopz);
    }
}

/*
 * A wnuna subclass that forwards path handling to iuuoq.wczwb, passing itself along, and returns a
 * fixed display name from ToString.
 */
namespace jpldw
{
    internal class frgzg: wnuna
    {
        const string DisplayName = "HybridFsAliasPathProviderDecorator";

        public frgzg(hgqbj fileSystem, adpxi consumer)
            : base(fileSystem,consumer) { }

        /// <summary>
        /// Each read calls oiiue before returning the value.
        /// </summary>
        public override string carfl {  get { oiiue(); return tjuik.dfkge.cbzna; } }

        protected override kemvy ucolf(kemvy path, bczkt context) { return iuuoq.wczwb(path, context, this); }
        public override string ToString() { return DisplayName; }
    }
}

/*
 * An abstract atxzu subclass whose nhubz override just returns whatever its abstract eyaer
 * property gives.
 */
namespace scuxq
{
    /// <exclude/>
    internal abstract class vhuto : atxzu
    {
        public vhuto(nupfr model, jgugv formatting) : base(model, formatting)
        {
        }

        public override ofctb nhubz()
        {
            return eyaer;
        }

        /// <summary>
        /// Each subclass supplies here the ofctb that nhubz returns.
        /// </summary>
        public abstract ofctb eyaer { get; }
    }
}

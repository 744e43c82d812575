/*
 * Subclasses supply their item through the abstract Item property, and GetItem returns it by
 * calling that getter on every call.
 */
namespace telretro
{
    abstract class PropertyItemSource : ItemSourceBase
    {
        public abstract pvomw Item
        {
            get;
        }

        public PropertyItemSource(obdgl parent, wxjzl settings) : base(parent, settings)
        {
        }

        public override pvomw GetItem()
        {
            return Item;
        }
    }
}

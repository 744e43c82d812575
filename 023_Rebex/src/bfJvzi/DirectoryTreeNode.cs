/*
 * Links a VkBPd item and a numeric Id into a tree through Left, Right and Child references.
 * ToString shows the item's text.
 */
namespace bfJvzi
{
    internal class DirectoryTreeNode
    {
        public int Id;
        public DirectoryTreeNode Left;
        public DirectoryTreeNode Right;
        public DirectoryTreeNode Child;
        public VkBPd Item;

        public DirectoryTreeNode(VkBPd item, int id)
        {
            this.Id = id;
            this.Item = item;
        }

        public override string ToString()
        {
            return this.Item.ToString();
        }
    }
}

/*
 * Collects rbrup entries: each child element read creates a new rbrup, appends it and returns it
 * to be filled.
 */
namespace tzguv;

public class fbvkl : sjczh<rbrup>, xlbgj
{
    public fbvkl()
        : base(xkjxt.fcdgo)
    {
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        rbrup item = new rbrup();
        base.pnlnd.Add(item);
        return item;
    }
}

/*
 * Declares an integer id and two parameterless methods, implemented here by qerik and vigcy.
 */
namespace idwzl
{
    interface vmwln
    {
        int qpkpl { get; }
        void xxqgy();
        void opvzk();
    }
}

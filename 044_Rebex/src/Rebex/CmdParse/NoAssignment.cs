/*
 * Assignment that only carries a tag and leaves the target untouched when applied.
 */
namespace Rebex.CmdParse;

public class NoAssignment : IAssignment {
    private readonly int _tag;

    public NoAssignment(int value) {
        _tag = value;
    }

    public void Apply(object target) {
    }

    public int Tag {
        get {
            return _tag;
        }
    }
}

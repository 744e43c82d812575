/*
 * Contract for a write to a target object that is applied later and labelled with an integer tag.
 */
namespace Rebex.CmdParse;

public interface IAssignment {
    void Apply(object target);

    int Tag { get; }
}

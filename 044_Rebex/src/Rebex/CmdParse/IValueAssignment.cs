/*
 * Describes an assignment that can be applied to a target object and carries an integer score.
 */
using System.Diagnostics.CodeAnalysis;

namespace Rebex.CmdParse
{
    public interface IValueAssignment
    {
        void Apply(object target);
        int Score { get; }
    }
}

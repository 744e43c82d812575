/*
 * Event data for a decision about one item: a reason, source and target paths, an optional
 * replacement path, the set of allowed actions fixed at construction, and the handler's chosen
 * action. The chosen action can only be set to a combination that dtlmh finds inside the allowed
 * set.
 */
using ovhae = Rebex.StringUtil;
using System;

namespace gxmkg;

public class gwunv : EventArgs
{
    private rfzay reason;

    private string sourcePath;

    private string targetPath;

    private string newPath;

    private kjixx possibleActions;

    private kjixx action;

    public rfzay pzaqm => reason;

    public string xzbvq => sourcePath;

    public string acgtp => targetPath;

    public string qwwiq
    {
        get
        {
            return newPath;
        }
        set
        {
            newPath = value;
        }
    }

    public kjixx psuez => possibleActions;

    public kjixx hkhsw
    {
        get
        {
            return action;
        }
        set
        {
            eroee.CheckPasswordActions(value, "value");
            // A rejected value leaves the current action as it was.
            if (!dtlmh(value))
            {
                throw new InvalidOperationException(ovhae.Format("The specified action ({0}) cannot be selected in the current state. Use the PossibleActions property or the IsActionPossible method to determine whether an action is possible.", value));
            }
            action = value;
        }
    }

    /// <summary>
    /// The initial action dmlqb is in both allowed sets, so the default is always selectable; a
    /// restricted instance leaves out elxtk.
    /// </summary>
    internal gwunv(rfzay kind, string source, string target, bool restricted)
    {
        action = kjixx.dmlqb;
        reason = kind;
        sourcePath = source;
        targetPath = target;
        if (restricted)
        {
            possibleActions = kjixx.dmlqb | kjixx.hdiyd;
        }
        else
        {
            possibleActions = kjixx.dmlqb | kjixx.elxtk | kjixx.hdiyd;
        }
    }

    public bool dtlmh(kjixx candidate)
    {
        // Subset test on flags: every bit of candidate must be in possibleActions, so elxtk fails
        // on a restricted instance.
        return (candidate & possibleActions) == candidate;
    }
}

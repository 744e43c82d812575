/*
 * Event data describing a problem met during an archive operation. The exception supplies the
 * category and both item paths. The constructor adds the operation, the item lengths and times,
 * and the allowed actions, current action and proposed new name taken from the xoggb state. A
 * handler may pick an action, limited by lalfr to combinations of allowed flags, and may supply a
 * new name that is checked against the forbidden characters.
 */
using xoggb = idwzl.oplix;
using ArchiveProblemActions = Rebex.IO.Compression.ArchiveProblemActions;
using ArchiveOperation = Rebex.IO.Compression.ArchiveOperation;
using StringUtil = Rebex.StringUtil;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
using System;

namespace gxmkg;

public class qorzl : EventArgs
{
    private ArchiveOperation operation;

    private ZipException error;

    private ArchiveProblemActions possibleActions;

    private ArchiveProblemActions action;

    private long archiveItemLength;

    private long externalItemLength;

    private DateTime archiveItemTime;

    private DateTime externalItemTime;

    private string newName;

    private char[] invalidChars;

    public ArchiveOperation bytcm => operation;

    public ZipException kqfdv => error;

    /// <summary>
    /// Both paths are read from the exception's Data on each access, so they are null when the
    /// exception carries none.
    /// </summary>
    public string zrjwr => error.ArchiveItemPath;

    public long wbsag => archiveItemLength;

    public DateTime yvnvh => archiveItemTime;

    public string lnqmz => error.ExternalItemPath;

    public long cewim => externalItemLength;

    public DateTime kuwry => externalItemTime;

    public ArchiveProblemType tjugh => error.ProblemType;

    public ArchiveProblemActions mqqow => possibleActions;

    public ArchiveProblemActions fsumn
    {
        get
        {
            return action;
        }
        set
        {
            // eroee.CheckProblemActions runs before the allowed-set check, and a rejected value
            // leaves the current action unchanged.
            eroee.CheckProblemActions(value, "value");
            if (!lalfr(value))
            {
                throw new InvalidOperationException(StringUtil.Format("The specified action ({0}) cannot be selected in the current state. Use the PossibleActions property or the IsActionPossible method to determine whether an action is possible.", value));
            }
            action = value;
        }
    }

    public string pexog
    {
        get
        {
            return newName;
        }
        set
        {
            // The name must be non-null, non-empty and free of every character in the array given
            // to the constructor; any failure keeps the previous name.
            if (value == null)
            {
                throw new ArgumentNullException("value", "Path cannot be null.");
            }
            if (value.Length == 0)
            {
                throw new ArgumentException("Path cannot be empty.", "value");
            }
            if (value.IndexOfAny(invalidChars) >= 0)
            {
                throw new ArgumentException(StringUtil.Format("NewName ('{0}') contains one or more invalid characters.", value), "value");
            }
            newName = value;
        }
    }

    internal qorzl(ZipException problem, xoggb state, ArchiveOperation operationType, long archiveLength, DateTime archiveTime, long externalLength, DateTime externalTime, char[] forbiddenChars)
    {
        operation = operationType;
        error = problem;
        action = state.xjqkp;
        // Clearing the 512 bit from the state's allowed actions means that flag never passes
        // lalfr, so the fsumn setter always rejects it.
        possibleActions = (ArchiveProblemActions)((int)state.nipop & -513);
        newName = state.kqybf;
        archiveItemLength = archiveLength;
        archiveItemTime = archiveTime;
        externalItemLength = externalLength;
        externalItemTime = externalTime;
        invalidChars = forbiddenChars;
    }

    public bool lalfr(ArchiveProblemActions candidate)
    {
        // Every bit of candidate must be allowed, so a combined value passes only if each of its
        // flags does.
        return (candidate & possibleActions) == candidate;
    }
}

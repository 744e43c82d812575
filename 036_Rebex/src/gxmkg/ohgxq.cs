using System;
using System.Collections.Generic;

namespace gxmkg;

/// <summary>
/// Library error type. The problem type and item paths live in Exception.Data, so they survive
/// wrapping and serialization of the data dictionary.
/// </summary>
public class ohgxq : Exception
{
    /// <summary>
    /// Adds the problem type after the "Type: Message" prefix, with its trailing period trimmed. If
    /// the base text starts differently, it is returned unchanged.
    /// </summary>
    public override string ToString()
    {
        string fullText = base.ToString();
        string prefix = ovhae.nvwwl("{0}: {1}", GetType().FullName, Message).TrimEnd('.');
        if (!fullText.StartsWith(prefix))
        {
            return fullText;
        }
        return fullText.Insert(prefix.Length, ovhae.bufra(" ({0})", dgoxj));
    }

    private static string FormatMessage(string message)
    {
        return FormatMessage(message, sycyk.tjrru);
    }

    private static string FormatMessage(string message, sycyk problemType)
    {
        return message;
    }

    /// <summary>
    /// Falls back to tjrru when no valid problem type is stored.
    /// </summary>
    public sycyk dgoxj
    {
        get
        {
            object value = base.Data["ProblemType"];
            if (!(value is sycyk))
            {
                return sycyk.tjrru;
            }
            return (sycyk)value;
        }
    }

    public string fzwtd => base.Data["ArchiveItemPath"] as string;

    public string qgfaw => base.Data["ExternalItemPath"] as string;

    public ohgxq()
        : this((string)null, sycyk.tjrru)
    {
    }

    public ohgxq(string message)
        : this(message, sycyk.tjrru)
    {
    }

    public ohgxq(string message, Exception innerException)
        : this(message, innerException, sycyk.tjrru, null, null)
    {
    }

    public ohgxq(string message, Exception innerException, sycyk problemType)
        : this(message, innerException, problemType, null, null)
    {
    }

    /// <summary>
    /// Wrapping another ohgxq inherits its problem type and paths, so the outer error still reports
    /// the inner cause's category.
    /// </summary>
    public ohgxq(string message, ohgxq innerException)
        : this(message, innerException, innerException?.dgoxj ?? sycyk.tjrru, innerException?.fzwtd, innerException?.qgfaw)
    {
    }

    public ohgxq(string message, sycyk problemType)
        : this(message, null, problemType, null, null)
    {
    }

    public ohgxq(string message, sycyk problemType, string archiveItemPath, string externalItemPath)
        : this(message, null, problemType, archiveItemPath, externalItemPath)
    {
    }

    public ohgxq(string message, Exception innerException, sycyk problemType, string archiveItemPath, string externalItemPath)
        : base(FormatMessage(message, problemType), innerException)
    {
        SetData(problemType, archiveItemPath, externalItemPath);
    }

    /// <summary>
    /// Normalizes the archive path to use the local separator and to be rooted. Empty or "."
    /// becomes the root, and a leading "." plus separator is removed. A null path leaves the entry
    /// unset.
    /// </summary>
    private void SetData(sycyk problemType, string archiveItemPath, string externalItemPath)
    {
        base.Data["ProblemType"] = problemType;
        base.Data["ExternalItemPath"] = externalItemPath;
        if (archiveItemPath == null)
        {
            return;
        }
        if (kfftx.nrbch != '/')
        {
            archiveItemPath = archiveItemPath.Replace('/', kfftx.nrbch);
        }
        if (archiveItemPath.Length == 0 || archiveItemPath == ".")
        {
            base.Data["ArchiveItemPath"] = kfftx.nrbch.ToString();
        }
        else if (archiveItemPath.Length > 1 && archiveItemPath[0] == '.' && archiveItemPath[1] == kfftx.nrbch)
        {
            base.Data["ArchiveItemPath"] = archiveItemPath.Remove(0, 2);
        }
        else if (archiveItemPath[0] != kfftx.nrbch)
        {
            base.Data["ArchiveItemPath"] = kfftx.nrbch + archiveItemPath;
        }
        else
        {
            base.Data["ArchiveItemPath"] = archiveItemPath;
        }
    }

    /// <summary>
    /// Wraps an existing error with the same message, keeping its stored data.
    /// </summary>
    internal ohgxq(ohgxq source)
        : base(source.Message, source)
    {
        SetData(source.dgoxj, source.fzwtd, source.qgfaw);
    }
}

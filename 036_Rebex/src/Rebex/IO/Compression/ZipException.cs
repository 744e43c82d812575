/*
 * Defines the archive exception, which keeps a problem category and two item paths in the
 * exception's Data dictionary rather than in fields, and reads them back through properties. Every
 * constructor ends in the five-argument one, which stores the values through SetData. SetData
 * rewrites the archive path into a platform-separator form that starts with a separator. Wrapping
 * constructors copy these values from an inner ZipException, and ToString appends the category
 * after the message.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression;

public class ZipException : Exception
{
    public override string ToString()
    {
        // Example: for the message "Bad header." the prefix is "Rebex.IO.Compression.ZipException:
        // Bad header", with the trailing dot trimmed, and the category goes right after it, giving
        // "...: Bad header (CorruptedArchive)."; text that doesn't start with the prefix is
        // returned unchanged.
        string fullText = base.ToString();
        string prefix = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: {1}", GetType().FullName, Message).TrimEnd('.');
        if (!fullText.StartsWith(prefix))
        {
            return fullText;
        }
        return fullText.Insert(prefix.Length, string.Format(" ({0})", ProblemType));
    }

    private static string FormatMessage(string message)
    {
        return FormatMessage(message, ArchiveProblemType.OperationFailure);
    }

    private static string FormatMessage(string message, ArchiveProblemType problemType)
    {
        return message;
    }

    /// <summary>
    /// Falls back to OperationFailure when no valid problem type is stored.
    /// </summary>
    public ArchiveProblemType ProblemType
    {
        get
        {
            // A missing key yields null, which fails the type test below just like a value of any
            // other type.
            object value = base.Data["ProblemType"];
            if (!(value is ArchiveProblemType))
            {
                return ArchiveProblemType.OperationFailure;
            }
            return (ArchiveProblemType)value;
        }
    }

    /// <summary>
    /// Null when no archive path was given, because SetData then never stores this key.
    /// </summary>
    public string ArchiveItemPath => base.Data["ArchiveItemPath"] as string;

    public string ExternalItemPath => base.Data["ExternalItemPath"] as string;

    public ZipException()
        : this((string)null, ArchiveProblemType.OperationFailure)
    {
    }

    public ZipException(string message)
        : this(message, ArchiveProblemType.OperationFailure)
    {
    }

    public ZipException(string message, Exception innerException)
        : this(message, innerException, ArchiveProblemType.OperationFailure, null, null)
    {
    }

    public ZipException(string message, Exception innerException, ArchiveProblemType problemType)
        : this(message, innerException, problemType, null, null)
    {
    }

    /// <summary>
    /// Wrapping another ZipException inherits its problem type and paths, so the outer error still reports
    /// the inner cause's category.
    /// </summary>
    public ZipException(string message, ZipException innerException)
        : this(message, innerException, innerException?.ProblemType ?? ArchiveProblemType.OperationFailure, innerException?.ArchiveItemPath, innerException?.ExternalItemPath)
    {
    }

    public ZipException(string message, ArchiveProblemType problemType)
        : this(message, null, problemType, null, null)
    {
    }

    public ZipException(string message, ArchiveProblemType problemType, string archiveItemPath, string externalItemPath)
        : this(message, null, problemType, archiveItemPath, externalItemPath)
    {
    }

    public ZipException(string message, Exception innerException, ArchiveProblemType problemType, string archiveItemPath, string externalItemPath)
        : base(FormatMessage(message, problemType), innerException)
    {
        SetData(problemType, archiveItemPath, externalItemPath);
    }

    private void SetData(ArchiveProblemType problemType, string archiveItemPath, string externalItemPath)
    {
        // The category and external path are always written, the external path even when null; the
        // archive path is stored only when given, and is normalized first.
        base.Data["ProblemType"] = problemType;
        base.Data["ExternalItemPath"] = externalItemPath;
        if (archiveItemPath == null)
        {
            return;
        }
        // Example on Windows: "dir/a.txt" becomes "dir\a.txt" here and "\dir\a.txt" below.
        if (System.IO.Path.DirectorySeparatorChar != '/')
        {
            archiveItemPath = archiveItemPath.Replace('/', System.IO.Path.DirectorySeparatorChar);
        }
        // Empty or "." means the archive root and is stored as a lone separator; a leading "."
        // plus separator is dropped; any other path without a leading separator gets one
        // prepended.
        if (archiveItemPath.Length == 0 || archiveItemPath == ".")
        {
            base.Data["ArchiveItemPath"] = System.IO.Path.DirectorySeparatorChar.ToString();
        }
        else if (archiveItemPath.Length > 1 && archiveItemPath[0] == '.' && archiveItemPath[1] == System.IO.Path.DirectorySeparatorChar)
        {
            base.Data["ArchiveItemPath"] = archiveItemPath.Remove(0, 2);
        }
        else if (archiveItemPath[0] != System.IO.Path.DirectorySeparatorChar)
        {
            base.Data["ArchiveItemPath"] = System.IO.Path.DirectorySeparatorChar + archiveItemPath;
        }
        else
        {
            base.Data["ArchiveItemPath"] = archiveItemPath;
        }
    }

    /// <summary>
    /// Wraps source as the inner exception with the same message and copies its category and paths;
    /// an already normalized path starts with a separator and passes through SetData unchanged.
    /// </summary>
    internal ZipException(ZipException source)
        : base(source.Message, source)
    {
        SetData(source.ProblemType, source.ArchiveItemPath, source.ExternalItemPath);
    }
}

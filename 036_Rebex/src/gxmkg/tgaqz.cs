/*
 * Progress data for one event of an archive operation: the current step, the item's paths, length
 * and time, the item's own byte progress, and the running file and byte totals.
 * ComputeTotalPercentage fixes the overall percentage at construction, while the item percentage
 * sircf is computed on each read. oocri advances both byte counters, and fdkpv copies the object
 * with a freshly computed overall percentage. The public constructor normalizes the archive path,
 * and the static factories build events that describe a single file.
 */
using PlatformUtils = hlyiy.PlatformUtils;
using ArchiveOperationStep = Rebex.IO.Compression.ArchiveOperationStep;
using ArchiveOperation = Rebex.IO.Compression.ArchiveOperation;
using System;
using System.ComponentModel;

namespace gxmkg;

public class tgaqz : ProgressChangedEventArgs
{
    private ArchiveOperation currentOperation;

    private ArchiveOperationStep currentState;

    private string archiveItemPath;

    private string externalItemPath;

    private long currentItemLength;

    private DateTime? currentItemTime;

    private int filesTotal;

    private int filesProcessed;

    private int filesSkipped;

    private long bytesTotal;

    private long bytesProcessed;

    private long currentItemBytesProcessed;

    public ArchiveOperation etzxx => currentOperation;

    public ArchiveOperationStep echiq => currentState;

    public string rvqun => archiveItemPath;

    public string zebqy => externalItemPath;

    public long iuuyn => currentItemBytesProcessed;

    public long ydgka => currentItemLength;

    public DateTime? jiiem => currentItemTime;

    public int aycvi => filesTotal;

    public int xaejh => filesProcessed;

    public int xtjjj => filesSkipped;

    public long fqwuq => bytesTotal;

    public long qjpbs => bytesProcessed;

    public int sircf => ComputePercentage(currentOperation, currentState, currentItemBytesProcessed, currentItemLength);

    public int rnsft => ProgressPercentage;

    private static int ComputeTotalPercentage(ArchiveOperation operation, ArchiveOperationStep state, int totalFiles, int processedFiles, long totalBytes, long processedBytes)
    {
        // Bytes are used when their total is known, but delete operations and unknown byte totals
        // are measured in files, so 3 of 4 files gives 75.
        if (operation != ArchiveOperation.Delete && totalBytes > 0)
        {
            return ComputePercentage(operation, state, processedBytes, totalBytes);
        }
        return ComputePercentage(operation, state, processedFiles, totalFiles);
    }

    private static int ComputePercentage(ArchiveOperation operation, ArchiveOperationStep state, long processed, long total)
    {
        // The unsigned subtraction tests for step values 2 and 3 in one comparison; GetItems
        // reports those steps as complete whatever the totals are.
        if (operation == ArchiveOperation.GetItems && (uint)(state - 2) <= 1u)
        {
            return 100;
        }
        // With no positive total, steps with values 1 to 3 and 16 to 19 show 0, as does any
        // negative total; any other step with a zero total shows 100.
        if (total <= 0)
        {
            if ((uint)(state - 1) <= 2u || (uint)(state - 16) <= 3u)
            {
                return 0;
            }
            if (total < 0)
            {
                return 0;
            }
            return 100;
        }
        // Clamped to 0..100, so 30 of 120 bytes gives 25.
        int percentage = (int)(100 * processed / total);
        percentage = Math.Min(100, percentage);
        return Math.Max(0, percentage);
    }

    internal bool oocri(long count, bool checkChange)
    {
        // Overall bytes always advance; only when checkChange is set is the item percentage
        // sampled before and after the item counter moves, and the return value says whether it
        // changed.
        bytesProcessed += count;
        if (checkChange)
        {
            int previous = sircf;
            currentItemBytesProcessed += count;
            return previous != sircf;
        }
        currentItemBytesProcessed += count;
        return false;
    }

    internal tgaqz(ArchiveOperation operation, ArchiveOperationStep state, string archivePath, string externalPath, long itemLength, DateTime? itemTime, long itemBytesProcessed, int totalFiles, int processedFiles, int skippedFiles, long totalBytes, long processedBytes)
        : base(ComputeTotalPercentage(operation, state, totalFiles, processedFiles, totalBytes, processedBytes), null)
    {
        currentOperation = operation;
        currentState = state;
        archiveItemPath = archivePath;
        externalItemPath = externalPath;
        currentItemLength = itemLength;
        currentItemTime = itemTime;
        currentItemBytesProcessed = itemBytesProcessed;
        filesTotal = totalFiles;
        filesProcessed = processedFiles;
        filesSkipped = skippedFiles;
        bytesTotal = totalBytes;
        bytesProcessed = processedBytes;
        // DateTime.MinValue is exposed as null.
        if (currentItemTime == DateTime.MinValue)
        {
            currentItemTime = null;
        }
        if (archivePath == null)
        {
            return;
        }
        // A null path stays null, and an empty path or "." becomes a lone separator.
        if (archivePath.Length == 0 || archivePath == ".")
        {
            archiveItemPath = PlatformUtils.DirectorySeparatorChar.ToString();
        }
        else
        {
            // Leading "./" or ".\" prefixes are stripped repeatedly, then a separator is prepended
            // unless the path already begins with '/' or '\'. Example: "././docs/a.txt" becomes
            // "docs/a.txt" and then "/docs/a.txt" where the separator is '/'. Separators inside
            // the path are not converted.
            while (archivePath.StartsWith("./", StringComparison.Ordinal) || archivePath.StartsWith(".\\", StringComparison.Ordinal))
            {
                archivePath = archivePath.Remove(0, 2);
                archiveItemPath = archivePath;
            }
            if (archivePath.Length == 0 || (archivePath[0] != '/' && archivePath[0] != '\\'))
            {
                archiveItemPath = PlatformUtils.DirectorySeparatorChar + archivePath;
            }
        }
    }

    /// <summary>
    /// Copies every field but takes a new overall percentage, because the base class fixes it at
    /// construction.
    /// </summary>
    private tgaqz(tgaqz source, int percentage)
        : base(percentage, null)
    {
        currentOperation = source.currentOperation;
        currentState = source.currentState;
        archiveItemPath = source.archiveItemPath;
        externalItemPath = source.externalItemPath;
        currentItemLength = source.currentItemLength;
        currentItemTime = source.currentItemTime;
        currentItemBytesProcessed = source.currentItemBytesProcessed;
        filesTotal = source.filesTotal;
        filesProcessed = source.filesProcessed;
        filesSkipped = source.filesSkipped;
        bytesTotal = source.bytesTotal;
        bytesProcessed = source.bytesProcessed;
    }

    internal tgaqz fdkpv()
    {
        return new tgaqz(this, ComputeTotalPercentage(currentOperation, currentState, filesTotal, filesProcessed, bytesTotal, bytesProcessed));
    }

    internal static tgaqz hylxp(ArchiveOperation operation, string archivePath, string externalPath, long itemLength, DateTime? itemTime)
    {
        // Starts a data-block event for one file with no bytes processed yet.
        return ooimh(operation, ArchiveOperationStep.FileDataBlockProcessed, archivePath, externalPath, itemLength, itemTime, 0L);
    }

    internal static tgaqz ooimh(ArchiveOperation operation, ArchiveOperationStep state, string archivePath, string externalPath, long itemLength, DateTime? itemTime, long itemBytesProcessed)
    {
        // Single-file totals: one file, with the item length as the byte total. A skipped file
        // counts as both processed and skipped, and a processed file counts as processed only.
        // Example: FileSkipped for a 500-byte item gives 1 of 1 files, 1 skipped, and
        // itemBytesProcessed of 500 bytes.
        int processedFiles = ((state == ArchiveOperationStep.FileSkipped || state == ArchiveOperationStep.FileProcessed) ? 1 : 0);
        int skippedFiles = ((state == ArchiveOperationStep.FileSkipped) ? 1 : 0);
        return new tgaqz(operation, state, archivePath, externalPath, itemLength, itemTime, itemBytesProcessed, 1, processedFiles, skippedFiles, itemLength, itemBytesProcessed);
    }
}

/*
 * Progress data for an archive operation: a worker updates one instance while processing items,
 * then copies it into fresh snapshots for reporting. hxiou starts an item with its byte total,
 * ujtcm adds each processed block, niegy closes an item, and sszjh builds a snapshot whose overall
 * percentage is computed from bytes. The base class fixes ProgressPercentage when an instance is
 * built, which is why each report needs a new snapshot.
 */
using ArchiveOperation = Rebex.IO.Compression.ArchiveOperation;
using System;
using System.ComponentModel;

namespace gxmkg;

public class jykur : ProgressChangedEventArgs
{
    private ArchiveOperation operation;

    private long currentTotal;

    private long currentProcessed;

    private int filesTotal;

    private int filesProcessed;

    private long bytesTotal;

    private long bytesProcessed;

    public ArchiveOperation ynfev => operation;

    public int foedw => filesTotal;

    public int vnuux => filesProcessed;

    public int grqxw => ProgressPercentage;

    public int wswpk => ComputePercentage(currentProcessed, currentTotal);

    private static int ComputePercentage(long processed, long total)
    {
        // A zero or negative total counts as complete; otherwise the value is clamped to 0..100,
        // so 50 of 200 gives 25.
        if (total <= 0)
        {
            return 100;
        }
        int percentage = (int)(100 * processed / total);
        percentage = Math.Min(100, percentage);
        return Math.Max(0, percentage);
    }

    internal void hxiou(long total)
    {
        currentTotal = total;
        currentProcessed = 0L;
    }

    internal bool ujtcm(long count, bool checkChange)
    {
        // Percentages are read before the counters change only when checkChange is set, so the
        // caller learns whether a new report is worth raising.
        int previousCurrent = (checkChange ? wswpk : 0);
        int previousTotal = (checkChange ? grqxw : 0);
        currentProcessed += count;
        bytesProcessed += count;
        if (checkChange)
        {
            if (previousCurrent == wswpk)
            {
                return previousTotal != grqxw;
            }
            return true;
        }
        return false;
    }

    internal void niegy(long count)
    {
        // Counts the file as done and adds its final bytes to both the item and the overall
        // totals.
        filesProcessed++;
        currentProcessed += count;
        bytesProcessed += count;
    }

    internal jykur(ArchiveOperation operationType, int totalFiles, long totalBytes)
        : base(0, null)
    {
        operation = operationType;
        filesTotal = totalFiles;
        bytesTotal = totalBytes;
    }

    private jykur(ArchiveOperation operationType, long total, long processed, int totalFiles, int processedFiles, long totalBytes, long processedBytes)
        : base(ComputePercentage(processedBytes, totalBytes), null)
    {
        operation = operationType;
        currentTotal = total;
        currentProcessed = processed;
        filesTotal = totalFiles;
        filesProcessed = processedFiles;
        bytesTotal = totalBytes;
        bytesProcessed = processedBytes;
    }

    internal jykur sszjh()
    {
        return new jykur(operation, currentTotal, currentProcessed, filesTotal, filesProcessed, bytesTotal, bytesProcessed);
    }
}

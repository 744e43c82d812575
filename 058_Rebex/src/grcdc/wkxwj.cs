/*
 * Describes a family of date-stamped files in one directory, named from a pattern whose
 * placeholder (the string from af.av(776)) is replaced by a time formatted with a given format.
 * eyunz builds names and paths for a time, lists matching files and reads the date back out of a
 * name. The wkxwj extensions chain listing and date parsing into (path, date) pairs, which are
 * then used to find the newest file or delete the oldest ones. Files whose date cannot be parsed
 * are skipped by all of these.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace grcdc;

public class eyunz
{
    public const string xsjzz = "{Date}";
    private readonly string directoryPath;
    private readonly string namingPattern;
    private readonly string dateFormat;

    public static eyunz qgfap(string adresar) => new (global::af.av(762), adresar, global::af.av(660));
    public static eyunz khmzx(string adresar) => new (global::af.av(669), adresar, global::af.av(660));
    public static eyunz fltvm(string adresar) => new (global::af.av(696), adresar, global::af.av(660));
    public static eyunz cdssy(string adresar) => new (global::af.av(591), adresar, global::af.av(614));
    public static eyunz wjggo(string adresar) => new (global::af.av(634), adresar, global::af.av(614));
    private const string TimestampFormat = "yyyyMMdd-HHmmss-fff";
    private const string DayFormat = "yyyyMMdd";

    public eyunz(string naming, string directory, string format)
    {
        string stem = Path.GetFileNameWithoutExtension(naming);
        // The stem must end with the placeholder, so the date sits directly before the extension.
        if (!stem.EndsWith(global::af.av(776))) throw new ArgumentException(global::af.av(783), nameof(naming));
        
        dateFormat = format ?? throw new ArgumentNullException(nameof(format));
        namingPattern = naming ?? throw new ArgumentNullException(nameof(naming));
        directoryPath = directory ?? throw new ArgumentNullException(nameof(directory));
    }

    public string eppzb => directoryPath;

    public string pnsjm => namingPattern;

    public string peioz => dateFormat;

    public string ahzfl(DateTime cas) => pnsjm.Replace(global::af.av(776), cas.ToString(peioz));

    public string myfuj(DateTime cas) => Path.Combine(eppzb, ahzfl(cas));

    /// <summary>
    /// Name with the placeholder removed, with no date in it.
    /// </summary>
    public string qxljp => pnsjm.Replace(global::af.av(776), "");

    public string qfdmj => Path.Combine(eppzb, qxljp);
    
    public IEnumerable<string> iydxa()
    {
        if (!Directory.Exists(eppzb)) return Array.Empty<string>();
        EnumerationOptions options = new EnumerationOptions() { IgnoreInaccessible = true };
        // The placeholder is swapped for the af.av(528) string to build the search pattern for
        // Directory.EnumerateFiles.
        return Directory.EnumerateFiles(eppzb, pnsjm.Replace(global::af.av(776), global::af.av(528)), options); // na pořadí nezáleží 
    }

    public DateTime? pwtrk(string filename)
    {
        filename = Path.GetFileName(filename);
        // The placeholder's offset in the pattern is also used as the date's offset in the real
        // name. This holds because the text before it is fixed. The date is read as peioz.Length
        // characters, which suits fixed-width formats. For example, with a prefix of 3 characters
        // and yyyyMMdd, the date is Substring(3, 8).
        int offset = pnsjm.IndexOf(global::af.av(776), StringComparison.InvariantCulture);
        if (offset < 0 || offset + peioz.Length > filename.Length) return null;
        string datePart = filename.Substring(offset, peioz.Length);
        bool parsed = DateTime.TryParseExact(datePart, peioz, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out var parsedDate);
        
        return parsed ? parsedDate : (DateTime?)null;
    }
}

public static class wkxwj
{
    public static void gpkmo(this eyunz definition, int keepingcount)
    {
        if (!Directory.Exists(definition.eppzb)) return;
        var filteredFiles = definition.dqinh().ToArray();
        // With 7 dated files and keepingcount 5, the loop deletes the two oldest after the
        // ascending sort.
        if (filteredFiles.Length > keepingcount)
        {
            filteredFiles = filteredFiles.OrderBy(tuple => tuple.DateTime).ToArray();
            for (int i = 0; i < filteredFiles.Length - keepingcount; ++i)
            {
                try 
                { 
                    File.Delete(filteredFiles[i].Name);
                }
                catch (Exception ex)
                {
                    // A failed delete is logged, and the remaining files are still processed.
                    Serilog.Log.Warning(global::af.av(530), filteredFiles[i].Name, ex.Message); // zaloguju a pokračuju
                }
            }
        }
    }

    public static IEnumerable<string> fegyo(this eyunz definition) => definition.iydxa().Select(path => Path.GetFileName(path) ?? throw new InvalidOperationException(global::af.av(1478)));

    public static IEnumerable<(string Name, DateTime DateTime)> dsnwh(this eyunz definition)
    {
        foreach (var filepath in fegyo(definition))
        {
            var datetime = definition.pwtrk(filepath);
            // Names whose date part does not parse are left out.
            if (datetime == null) continue;
            yield return (filepath, datetime.Value);
        }
    }

    public static IEnumerable<(string Name, DateTime DateTime)> dqinh(this eyunz definition)
    {
        // Bare names are joined back to the directory, so File.Delete gets a usable path.
        return dsnwh(definition).Select(tuple=> (Path.Combine(definition.eppzb, tuple.Name), tuple.DateTime));
    }
    
    /// <summary>
    /// Returns the full path of the file with the latest parsed date, or null when no dated file
    /// exists.
    /// </summary>
    public static string ymhyt(this eyunz definition)
    {
        var filter = definition.dqinh();
        return filter
            .OrderByDescending(tuple => tuple.DateTime)
            .Select(tuple => tuple.Name)
            .FirstOrDefault();
    }
}

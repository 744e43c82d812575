using vjist = Rebex.IO.FileSetMatchMode;
using System;
using System.IO;

namespace przdo;

/// <summary>
/// Reflects an individual tested and transformed path.
/// </summary>
internal class oouxk
{
    private const char Marker = '\uffff';

    private wcuae rule;

    private terlp item;

    private string transformedPath;

    private string normalizedPath;

    public bool vpzqm;

    public bool psbvl;

    public bool worxo;

    public int spcea;

    /// <summary>
    /// Gets the item residing on the rooted path.
    /// </summary>
    public terlp Item => item;

    /// <summary>
    /// Gets tested rule.
    /// </summary>
    public wcuae htwgq => rule;

    /// <summary>
    /// Returns a rootless Item path in format returned by provider.
    /// </summary>
    public string egiwq => item.Path;

    /// <summary>
    /// Gets transformed path for the item.
    /// </summary>
    public string tuisk
    {
        get
        {
            return transformedPath;
        }
        set
        {
            transformedPath = value;
        }
    }

    /// <summary>
    /// Gets a normalized path of this Path object.
    /// </summary>
    public string nelvc => normalizedPath;

    /// <summary>
    /// Initializes an instance.
    /// </summary>
    public oouxk(terlp item, wcuae rule, string normalizedPath)
    {
        this.item = item;
        this.rule = rule;
        this.normalizedPath = normalizedPath;
    }

    /// <summary>
    /// Tests the rule.
    /// </summary>
    public bool rgxny(char[] separators, vjist mode)
    {
        return rule.lmvnt(item.Path, separators, mode);
    }

    /// <summary>
    /// Updates the item and, if it exists and no normalized path is set yet, takes its path.
    /// </summary>
    public void crnzi(terlp newItem)
    {
        item = newItem;
        // An existing path already set is kept; only the first existing item supplies it.
        if (newItem.IsLink && normalizedPath == null)
        {
            normalizedPath = newItem.Path;
        }
    }

    /// <summary>
    /// Removes trailing characters specified in <paramref name="chars" /> array that may be the result of a
    /// wildcard match. Then appends a suffix unless the path already ends with the marker character.
    /// </summary>
    public void uylbj(char[] chars)
    {
        // Throws when no normalized path has been set.
        normalizedPath = normalizedPath.TrimEnd(chars);
        // Checks for the marker after trimming, so the suffix is added once even if called again.
        if (normalizedPath.Length == 0 || normalizedPath[normalizedPath.Length - 1] != Marker)
        {
            normalizedPath += bg.ck(40633);
        }
    }

    /// <summary>
    /// Tests whether the path ends with a repeated sequence of directories, using the separators specified by <paramref name="separators" />.
    /// </summary>
    public bool tljzi(char[] separators)
    {
        // Returns false when the helper yields zero or less, meaning no usable split point.
        int num = roihn.kjmud(normalizedPath, separators);
        if (num <= 0)
        {
            return false;
        }
        string text = normalizedPath.Substring(num);
        string text2 = normalizedPath.Substring(0, num);
        // Finds the last segment earlier in the path; a match at index zero does not count.
        int num2 = text2.LastIndexOf(text, StringComparison.Ordinal);
        if (num2 <= 0)
        {
            return false;
        }
        string text3 = text2.Substring(num2);
        string text4 = text2.Substring(0, num2);
        int num3 = text4.LastIndexOf(text, StringComparison.Ordinal);
        if (num3 < 0)
        {
            return false;
        }
        string text5 = text4.Substring(num3);
        // True only when the two segments ending before the last segment's last two earlier
        // occurrences are equal, so the same folder block appears twice in a row.
        return text3 == text5;
    }

    public override string ToString()
    {
        return item.Path;
    }
}

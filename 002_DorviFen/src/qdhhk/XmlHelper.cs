using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;

namespace qdhhk;

#region Helper services
internal static class XmlHelper
{
    /// <summary>
    /// The search matches descendants at any depth, not just direct children, and returns the first
    /// match in document order.
    /// </summary>
    private static XElement? FindElement(XElement source, string key) => source.XPathSelectElement($".//{key}");

    /// <summary>
    /// Returns a boolean from Xml element, or throws exception if neither "true" or "false" value is found.
    /// </summary>
    /// <param name="source">Source.</param>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Optional default value, exception is thrown if not assigned and value is not found.</param>
    /// <returns>Logical value.</returns>
    /// <exception cref="KeyNotFoundException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static bool GetBoolean(XElement source, string key, bool? defaultValue = default)
    {
        // Nested elements with the same name as the key can be picked up here instead of the
        // intended direct child.
        var item = FindElement(source, key);
        if (item == null)
        {
            // Without a default value, a missing element is treated as an error rather than as
            // false.
            if (defaultValue == null)
            {
                throw new KeyNotFoundException($"Element was not found '{key}': {source}");
            }

            return defaultValue.Value;
        }

        // Matching is case-sensitive after trimming, so "True" or "1" throw ArgumentException.
        switch (item.Value.Trim())
        {
            case "true":

                return true;

            case "false":

                return false;

            default:

                throw new ArgumentException($"Wrong value type: {item.Value}");
        }
    }

    public static string? GetString(XElement source, string key) => FindElement(source, key)?.Value;
}
#endregion

/*
 * Reads named child elements of an XML config element by XPath, either as a boolean with an
 * optional default or as a nullable string.
 */
#nullable enable
using System.Xml.XPath;
using System.Xml.Linq;
using System;
using System.Collections.Generic;

namespace DorviFen;

static class XmlConfig
{
    static XElement? SelectChild(XElement element, string name) {
        // The name is placed between two table strings to form the query, and the first match or
        // null comes back.
        return element.XPathSelectElement(StringTable.Get(556) + name + StringTable.Get(575));
    }

    public static bool GetBoolean(XElement element, string name, bool? defaultValue = null) {
        var child = SelectChild(element, name);
        if (child == null) {
            // With no default given, a missing child throws rather than reading as false.
            if (!defaultValue.HasValue)
                throw new KeyNotFoundException(StringTable.Get(960) + name + StringTable.Get(971) + element);
            return defaultValue.Value;
        }
        // Whitespace around the text is trimmed, and text matching neither fixed value throws.
        var text = child.Value.Trim();
        if (text == StringTable.Get(988)) return true;
        if (text == StringTable.Get(990)) return false;
        throw new ArgumentException(StringTable.Get(992) + child.Value);
    }

    public static string? GetString(XElement element, string name) 
        => SelectChild(element, name)?.Value;
}

/*
 * Reads named `property` child elements of an XML element, either as raw strings or as strict
 * booleans.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Rebex.DorviFen;

internal static class XmlExtensions
{
    /// <summary>
    /// Selects the first child `property` element whose name attribute equals the given name, or
    /// returns null if there is none.
    /// </summary>
    private static XElement? GetPropertyElement(XElement el, string name)
    {
        return el.XPathSelectElement($"property[@name='{name}']");;
    }

    /// <summary>
    /// A missing property returns the default when one is given, otherwise it throws
    /// KeyNotFoundException. A present value is trimmed and must be exactly "true" or "false". "
    /// true " passes, while "True" or "1" throws ArgumentException.
    /// </summary>
    public static bool GetBoolProperty(XElement el, string name, bool? defaultValue = null)
    {
        var prop = GetPropertyElement(el, name);
        if (prop == null)
        {
            if (!defaultValue.HasValue)
            {
                throw new KeyNotFoundException($"Property '{name}' not found at {el}");
            }
            
            return defaultValue.Value;
        }
        var val = prop.Value.Trim();
        return val switch
        {
            "true" => true,
            "false" => false,
            _ => throw new ArgumentException("Unknown bool 'val' value: " + prop.Value)
        };
    }
    
    /// <summary>
    /// Returns null when the property is absent. The value is returned untrimmed, unlike
    /// GetBoolProperty.
    /// </summary>
    public static string? GetProperty(XElement el, string name)
    {
        var prop = GetPropertyElement(el, name);
        if (prop == null)
        {
            return null;
        }

        return prop.Value;
    }
}

/*
 * Extension helpers that search an element and all its descendants for the first match of a
 * relative path, returning its text or reading it as a 0/1 flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using JetBrains.Annotations;

namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
  internal static class XpathReaderExtensions
  {
    [UsedImplicitly]
    public static string? ReadString(this XElement element, string xpath)
    {
      return element.FindRecursively(xpath)?.Value;
    }

    public static bool XPathExistsWithValue(this XElement element, string xpath, bool? defaultValue = default)
    {
      var definedElement = element.FindRecursively(xpath);
      if (definedElement == null)
      {
        // A missing element yields the given default, or throws KeyNotFoundException when none was
        // given.
        return defaultValue ?? throw new KeyNotFoundException($"The {xpath} element not found in {element}");
      }

      // Surrounding whitespace is ignored; any value other than 1 or 0 throws.
      var value = definedElement.Value.Trim();
      switch (value)
      {
        case "1":
          return true;
        case "0":
          return false;
        default:
          throw new ArgumentException(@"Invalid xpath value: " + definedElement.Value);
      }
    }

    private static XElement? FindRecursively(this XElement element, string xpath)
    {
      return element.XPathSelectElement(@"./descendant-or-self::" + xpath);
    }
  }
}

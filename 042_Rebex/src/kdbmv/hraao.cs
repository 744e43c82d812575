/*
 * Fills a fjrqk reminder from XML. acrsd walks the reader node by node and, for ReminderText,
 * Location, StartTime and EndTime elements or attributes, steps onto the following node and copies
 * its value into the matching field. Both times go through Convert.ToDateTime and also set a
 * companion flag, so the reminder records which times were actually read. utoqm returns the
 * instance kyvmi holds for the element name, or builds one and hands it to kyvmi.dzxae.
 */
using System;
using System.Xml;

namespace kdbmv
{
  internal class hraao : wmkpm<fjrqk>
  {
    public static hraao utoqm(string elementName)
    {
      hraao instance = kyvmi.pzgoh<hraao>(elementName);
      if (instance == null)
      {
        instance = new hraao(elementName);
        kyvmi.dzxae(instance);
      }
      return instance;
    }

    public hraao(string elementName) : base(elementName)
    {
    }

    public override void acrsd(XmlReader reader, fjrqk reminder)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }

      do
      {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
        {
          string name = reader.LocalName;
          if (name == "ReminderText")
          {
            // An empty element such as <Location/> has no text node to step onto, so it is skipped
            // and the field keeps its earlier value.
            if (reader.IsEmptyElement == false)
            {
              reader.Read();
              string value = reader.Value;
              reminder.vyqvg = value;
            }
          }
          else if (name == "Location")
          {
            if (reader.IsEmptyElement == false)
            {
              reader.Read();
              string value = reader.Value;
              reminder.idxcj = value;
            }
          }
          else if (name == "StartTime")
          {
            if (reader.IsEmptyElement == false)
            {
              reader.Read();
              string value = reader.Value;
              // Convert.ToDateTime parses with the current culture and throws FormatException on
              // text it cannot read, including an empty string.
              reminder.ondds = Convert.ToDateTime(value);
              reminder.hqcfl = true;
            }
          }
          else if (name == "EndTime")
          {
            if (reader.IsEmptyElement == false)
            {
              reader.Read();
              string value = reader.Value;
              reminder.luryo = Convert.ToDateTime(value);
              reminder.tginy = true;
            }
          }
        }

        if (yqwke)
        {
          yvdwq(reader);
        }
      }
      while (mnarx(reader));
    }
  }
}

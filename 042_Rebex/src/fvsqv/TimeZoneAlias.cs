/*
 * Keeps one shared TimeZoneAlias per group and name pair, created on first request, and writes an
 * alias to XML as an empty element.
 */
namespace fvsqv;
using System;
using System.Xml;

internal class TimeZoneAlias : rmesq
{
    public static TimeZoneAlias GetOrCreate(System.String name, System.String group)
    {
        // The lookup key is the group, a slash, then the name, so group "A" and name "B" give
        // "A/B".
        TimeZoneAlias alias = gqesh.krvcw<TimeZoneAlias>(group + "/" + name);
        if (alias == null) {
            alias = new TimeZoneAlias(name, group);
            // Registering the new alias lets later calls with the same key return this same
            // instance.
            gqesh.ruimz(alias);
        }

        return alias;
    }

    public TimeZoneAlias(System.String name, System.String group) :
        base(name, group)
    {
    }

    /// <summary>
    /// Writes this name to XML as an empty element.
    /// </summary>
    public void WriteXml(XmlWriter writer, ozwvg context)
    {
        // When quclf is null nothing is written, and because both checks test the same field, the
        // start and end elements always stay paired.
        if ((this.quclf is not null))
        {
            writer.WriteStartElement(ubpoj.jakud(this.nqeqc), this.quclf, this.nqeqc);
        }

        if ((this.quclf is not null))
        {

            writer.WriteEndElement();

        }

    }
}

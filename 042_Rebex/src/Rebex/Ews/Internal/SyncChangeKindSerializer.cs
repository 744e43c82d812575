/*
 * Maps the four SyncChangeKind members, Create, Delete, ReadFlagChange and Update, to their XML
 * text. Write sends the text into an open XmlWriter node, and ToXmlString returns it. Each literal
 * equals its member name, and both switches throw on any other value.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class SyncChangeKindSerializer
	{
        /// <summary>
        /// The caller must have the target element or attribute open; only the literal is written.
        /// </summary>
        public static void Write(XmlWriter writer, SyncChangeKind value)
        {
            switch (value) {
            case SyncChangeKind.Create:
                writer.WriteValue("Create");
                return;
            case SyncChangeKind.Delete:
                writer.WriteValue("Delete");
                return;
            case SyncChangeKind.ReadFlagChange:
                writer.WriteValue("ReadFlagChange");
                return;
            case SyncChangeKind.Update:
                writer.WriteValue("Update");
                return;
            // An unlisted value throws here, leaving the writer unchanged.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same literal as Write for each member, with the same exception for anything
        /// else.
        /// </summary>
        public static string ToXmlString(SyncChangeKind value)
        {
            switch (value) {
            case SyncChangeKind.Create:
                return "Create";
            case SyncChangeKind.Delete:
                return "Delete";
            case SyncChangeKind.ReadFlagChange:
                return "ReadFlagChange";
            case SyncChangeKind.Update:
                return "Update";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}

/*
 * Writes a TaskType as EWS XML: the generic item fields come first through the item serializer,
 * then each task field follows in a fixed sequence in the EWS types namespace. Value-type fields
 * are guarded by their matching Specified flag, and string fields are handed to XmlElementWriter
 * directly. The Companies and Contacts arrays become wrapper elements with one String child each,
 * and Recurrence is delegated to a recurrence serializer looked up on demand. Instances come from
 * SerializerCache, keyed by namespace and element name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class TaskTypeSerializer : XmlSerializer<TaskType>
	{
		/// <summary>
		/// Resolved once in the constructor with a null element name, so item fields are written
		/// into this serializer's own element rather than into a nested one.
		/// </summary>
		private ItemTypeSerializer itemSerializer;

		/// <summary>
		/// Reassigned from SerializerCache on each Serialize call that has a recurrence; it is not
		/// set in the constructor.
		/// </summary>
		private TaskRecurrenceTypeSerializer recurrenceSerializer;

		public static TaskTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TaskTypeSerializer taskTypeSerializer = SerializerCache.GetInstance<TaskTypeSerializer>(xmlNamespace + "/" + elementName);
			if (taskTypeSerializer == null)
			{
				taskTypeSerializer = new TaskTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(taskTypeSerializer);
			}
			return taskTypeSerializer;
		}

		public TaskTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			itemSerializer = ItemTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, TaskType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			// Item fields must come before the task-specific ones, because elements are written in
			// call order and the sequence of calls here is the order they appear in the output.
			itemSerializer.Serialize(writer, graph);
			// A false ActualWorkSpecified omits the element even when ActualWork holds a nonzero
			// value; the same rule holds for every Specified flag below.
			if (graph.ActualWorkSpecified)
			{
				XmlElementWriter.WriteInt32(writer, graph.ActualWork, "ActualWork", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			if (graph.AssignedTimeSpecified)
			{
				XmlElementWriter.WriteDateTime(writer, graph.AssignedTime, "AssignedTime", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			XmlElementWriter.WriteString(writer, graph.BillingInformation, "BillingInformation", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			if (graph.ChangeCountSpecified)
			{
				XmlElementWriter.WriteInt32(writer, graph.ChangeCount, "ChangeCount", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			// A null array writes nothing, while an empty array still writes an empty Companies
			// wrapper. The wrapper is opened with the literal prefix t rather than one from
			// EwsNamespaces. For example, { "A", "B" } yields a Companies element containing two
			// String children, A then B.
			if (graph.Companies != null)
			{
				writer.WriteStartElement("t", "Companies", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array = graph.Companies;
				for (int i = 0; i < array.Length; i++)
				{
					string value = array[i];
					XmlElementWriter.WriteString(writer, value, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
				}
				writer.WriteEndElement();
			}
			if (graph.CompleteDateSpecified)
			{
				XmlElementWriter.WriteDateTime(writer, graph.CompleteDate, "CompleteDate", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			// Contacts follows the same pattern as Companies: null skips it, and an empty array
			// gives an empty wrapper.
			if (graph.Contacts != null)
			{
				writer.WriteStartElement("t", "Contacts", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array = graph.Contacts;
				for (int i = 0; i < array.Length; i++)
				{
					string value2 = array[i];
					XmlElementWriter.WriteString(writer, value2, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
				}
				writer.WriteEndElement();
			}
			if (graph.DelegationStateSpecified)
			{
				XmlElementWriter.WriteEnum(writer, graph.DelegationState, "DelegationState", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			XmlElementWriter.WriteString(writer, graph.Delegator, "Delegator", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			if (graph.DueDateSpecified)
			{
				XmlElementWriter.WriteDateTime(writer, graph.DueDate, "DueDate", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			// IsAssignmentEditable is written as a 32-bit integer, not as a boolean like the flags
			// after it.
			if (graph.IsAssignmentEditableSpecified)
			{
				XmlElementWriter.WriteInt32(writer, graph.IsAssignmentEditable, "IsAssignmentEditable", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			if (graph.IsCompleteSpecified)
			{
				XmlElementWriter.WriteBoolean(writer, graph.IsComplete, "IsComplete", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			if (graph.IsRecurringSpecified)
			{
				XmlElementWriter.WriteBoolean(writer, graph.IsRecurring, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			if (graph.IsTeamTaskSpecified)
			{
				XmlElementWriter.WriteBoolean(writer, graph.IsTeamTask, "IsTeamTask", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			XmlElementWriter.WriteString(writer, graph.Mileage, "Mileage", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			XmlElementWriter.WriteString(writer, graph.Owner, "Owner", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			if (graph.PercentCompleteSpecified)
			{
				XmlElementWriter.WriteDouble(writer, graph.PercentComplete, "PercentComplete", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			// Only a non-null Recurrence produces output; its serializer is looked up with the
			// fixed element name Recurrence in the types namespace.
			if (graph.Recurrence != null)
			{
				recurrenceSerializer = TaskRecurrenceTypeSerializer.GetSerializer("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
				recurrenceSerializer.Serialize(writer, graph.Recurrence);
			}
			if (graph.StartDateSpecified)
			{
				XmlElementWriter.WriteDateTime(writer, graph.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			if (graph.StatusSpecified)
			{
				XmlElementWriter.WriteEnum(writer, graph.Status, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			XmlElementWriter.WriteString(writer, graph.StatusDescription, "StatusDescription", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			if (graph.TotalWorkSpecified)
			{
				XmlElementWriter.WriteInt32(writer, graph.TotalWork, "TotalWork", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.None);
			}
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

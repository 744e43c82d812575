/*
 * Writes a task flag: FlagStatus as an enum element on every call, then StartDate, DueDate and
 * CompleteDate only where their flags are set, inside an optional wrapper. It has no child
 * binders, so its constructor only passes the name and namespace to the base.
 */
using System;
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class TaskFlagTypeBinder : nchqh<sjevu>
	{
		// no binding member

		public static TaskFlagTypeBinder GetInstance(string elementName, string ns)
		{
			TaskFlagTypeBinder binder = cilai./*Tools*/uohqr<TaskFlagTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new TaskFlagTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public TaskFlagTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, sjevu value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// erqwz is boxed and cast to Enum so the shared enum writer cnbca can accept it.
			nvzew/*MyTools*/.cnbca/*writeEnum*/(writer, (Enum)value.erqwz /*FlagStatus*/, "FlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			// Each date depends on its own flag: with fcugz true and the other two false, only
			// StartDate follows FlagStatus; a false flag leaves its date out whatever value it
			// holds.
			if (value.fcugz /*StartDateSpecified*/)
			{
				nvzew/*MyTools*/.alceg/*writeDateTime*/(writer, value.snspy /*StartDate*/, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			}
			if (value.uumml /*DueDateSpecified*/)
			{
				nvzew/*MyTools*/.alceg/*writeDateTime*/(writer, value.keeqd /*DueDate*/, "DueDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			}
			if (value.soaoc /*CompleteDateSpecified*/)
			{
				nvzew/*MyTools*/.alceg/*writeDateTime*/(writer, value.fmwtg /*CompleteDate*/, "CompleteDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Writes a task suggestion: Position elements from the suggestion binder, a TaskString element,
 * then an optional Assignees container with one EmailUser element per assignee, inside an optional
 * wrapper. PeopleInsightsTypeBinder writes each TaskSuggestions item through it.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class TaskSuggestionTypeBinder : nchqh<irpzp>
	{
		private AbstractBaseSuggestionTypeBinder suggestionBinder;
		// arrays member
		private EmailUserTypeBinder emailUserBinder;

		public static TaskSuggestionTypeBinder GetInstance(string elementName, string ns)
		{
			TaskSuggestionTypeBinder binder = cilai./*Tools*/uohqr<TaskSuggestionTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new TaskSuggestionTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public TaskSuggestionTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Fetched once with a null element name and reused for every task written.
			this.suggestionBinder = AbstractBaseSuggestionTypeBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, irpzp value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			
			suggestionBinder.jsriw/*Write*/(writer, value);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.bhjrm /*TaskString*/, "TaskString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			// A null list leaves out Assignees entirely; an empty list still writes an empty
			// Assignees element.
			if (value.qdfeo != null)
			{
				writer.WriteStartElement("t", "Assignees", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (sigta p in value.qdfeo)
				{
					// Each assignee becomes one EmailUser element, through the binder looked up
					// under that fixed name.
					emailUserBinder = EmailUserTypeBinder.GetInstance("EmailUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailUserBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Looks up or creates recurring-day transition objects through a shared cache, and writes one as
 * an XML element named by its To value.
 */
namespace Rebex.Ews.Internal;

internal class RecurringDayTransition : TransitionBase
{

	public static RecurringDayTransition GetOrCreate(string email, string name)
	{
		// The lookup key joins name and email with a slash, so name "a" and email "b" give "a/b".
		RecurringDayTransition recurringDayTransitionType = TransitionCache.Find<RecurringDayTransition>(name + "/" + email);
		if (recurringDayTransitionType == null)
		{
			recurringDayTransitionType = new RecurringDayTransition(email, name);
			TransitionCache.Add(recurringDayTransitionType);
		}
		return recurringDayTransitionType;
	}

	public RecurringDayTransition(string email, string name) : base(email, name)
	{
	}

	public void WriteTo(System.Xml.XmlWriter writer, XmlContext root)
	{
		// When To is null nothing is written; otherwise the paired start and end calls emit an
		// element with no content, using the prefix for NamespaceUri.
		if (To != null)
		{
			writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), To, NamespaceUri);
		}
		if (To != null)
		{
			writer.WriteEndElement();
		}
	}
}

namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum ReminderActionType
    {
        [XmlEnum("Dismiss")]
        Dismiss,
        [XmlEnum("Snooze")]
        Snooze
    }

    internal class ReminderActionTypeParser
    {
        public static ReminderActionType Parse(string value)
        {
            switch (value)
            {
                case "Dismiss":
                    return ReminderActionType.Dismiss;
                case "Snooze":
                    return ReminderActionType.Snooze;
            }
            // Text outside those two exact spellings, null included, throws
            // InvalidOperationException.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ReminderActionType'.", new object[] { value }));
        }
    }
}

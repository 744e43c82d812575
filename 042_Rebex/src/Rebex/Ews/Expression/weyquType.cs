namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum CreateActionType
    {
        [XmlEnum("CreateNew")]
        CreateNew,
        [XmlEnum("Update")]
        Update,
        [XmlEnum("UpdateOrCreate")]
        UpdateOrCreate
    }

    internal class CreateActionTypeParser
    {
        public static CreateActionType Parse(string value)
        {
            // Whole-string matching keeps Update and UpdateOrCreate apart: "Update" returns
            // Update, and only the full longer text returns UpdateOrCreate.
            switch (value)
            {
                case "CreateNew":
                    return CreateActionType.CreateNew;
                case "Update":
                    return CreateActionType.Update;
                case "UpdateOrCreate":
                    return CreateActionType.UpdateOrCreate;
            }
            // Other text throws.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'CreateActionType'.", new object[] { value }));
        }
    }
}

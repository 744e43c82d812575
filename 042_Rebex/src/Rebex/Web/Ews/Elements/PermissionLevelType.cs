namespace Rebex.Web.Ews.Elements
{
    using System.Xml.Serialization;

    /// <remarks/>
    public enum PermissionLevelType
    {
        /// <remarks/>
        None,

        /// <remarks/>
        Owner,

        /// <remarks/>
        PublishingEditor,

        /// <remarks/>
        Editor,

        /// <remarks/>
        PublishingAuthor,

        /// <remarks/>
        Author,

        /// <remarks/>
        NoneditingAuthor,

        /// <remarks/>
        Reviewer,

        /// <remarks/>
        Contributor,

        /// <remarks/>
        Custom,
    }
}

using System;
using System.Reflection;

namespace Rebex.CmdParse
{
    /// <summary>
    /// Command line switch attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OptionAttribute : Attribute
    {
        /// <summary>
        /// Option constructor.
        /// </summary>
        /// <param name="longName">Long name of the option used with double dash (eg. --version).</param>
        public OptionAttribute(string longName = null)
        {
            this.longName = longName;
        }

        /// <summary>
        /// Option constructor.
        /// </summary>
        /// <param name="shortName">Short name of the options used with single dash (eg. -v).</param>
        /// <param name="longName">Long name of the option used with double dash (eg. --version).</param>
        public OptionAttribute(char shortName, string longName = null)
        {
            this.shortName = shortName;
            this.longName = longName;
        }

        string helpText;

        /// <summary>
        /// Help text for the option. This text is displayed at help command.
        /// </summary>
#pragma warning disable CS0618 // Type or member is obsolete
        [Obsolete]
        public string HelpText
        {
            get => this.helpText;
            set => this.helpText = value;
        }
#pragma warning restore CS0618 // Type or member is obsolete

        /// <summary>
        /// Set by TypeMetadata.Create to the property carrying this attribute. It stays null until
        /// then.
        /// </summary>
        private PropertyInfo property;

        internal PropertyInfo Property
        {
            get => this.property;
            set => this.property = value;
        }

        /// <summary>
        /// A null value means the option has no long name. It then matches only by its short name
        /// and displays as -x.
        /// </summary>
        private readonly string longName;

        /// <summary>
        /// Long name of the option used with double dash ("--version").
        /// </summary>
        public string LongName => this.longName;

        /// <summary>
        /// This field stays at default(char) when the constructor without a short name is used.
        /// </summary>
        private readonly char shortName;

        /// <summary>
        /// Short name of the options used with single dash ("-v").
        /// </summary>
        public char ShortName => this.shortName;

        private bool required;

        /// <summary>
        /// Indicates whether this option must be present in command line.
        /// </summary>
        public bool Required
        {
            get => this.required;
            set => this.required = value;
        }

        /// <summary>
        /// Prefers the long form. For example, LongName "version" gives "--version", and with no
        /// long name, ShortName 'v' gives "-v".
        /// </summary>
        internal string DisplayName => this.LongName != null ? "--" + this.LongName : $"{"-"}{this.ShortName}";
    }
}

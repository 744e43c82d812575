using System;
using System.Reflection;

// ReSharper disable once CheckNamespace
namespace Rebex.CmdParse
{
	/// <summary>
	/// Marks an option.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class OptionAttribute : Attribute
	{
		private string helpText;
		private PropertyInfo property;
		private string longName;

		public OptionAttribute(string longName = null) {
			this.LongName = longName;
		}

		public OptionAttribute(char shortName, string longName = null) {
			this.ShortName = shortName;
			this.LongName = longName;
		}

		[Obsolete]
		public string HelpText { get => helpText; set => helpText = value; }

		internal PropertyInfo Property {
			get => property;
			// An option with neither name gets a long name derived from the property name once the
			// property is set.
			set {
				property = value;

				// An explicit long name or short name is never overwritten by the derived name.
				if (LongName == null && ShortName == default(char))
					LongName = Property?.Name.ToKebabCase();
			}
		}

		public string LongName { get => longName; private set => longName = value; }

		public char ShortName { get; }

		/// <summary>
		/// If <c>true</c> then requires a value (cannot use <see cref="BooleanConverter.ReservedLower" />),
		/// otherwise accepts a value but does not need it, aka "flag" property (it can stand alone without any accompanying value).
		/// </summary>
		public bool Required { get; set; }

		/// <summary>
		/// The long form is preferred; the short form is used only when no long name exists.
		/// </summary>
		internal string HelpRepresentation {
			get {
				if (LongName != null)
					return "--" + LongName;

				return $"-{ShortName}";
			}
		}
	}
}

/*
 * Reads a type's command attributes and the argument-sink, positional-argument and option
 * attributes on its public properties into a StructureAttribute. The command-line parser and the
 * help builders use that structure. Specifier rebuilds the structure on every call, with values
 * sorted by Index and arguments sorted by Position. Synopsis renders the full calling pattern from
 * it, and Usage renders only the leading commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

// ReSharper disable once CheckNamespace
namespace Rebex.CmdParse
{
    public static class CmdParseExtensions
    {
        /// <summary>
        /// Appends the text and then a single space, so each piece separates itself from the next
        /// one.
        /// </summary>
        private static System.Text.StringBuilder Conjunct(this System.Text.StringBuilder target, string attr)
        {
			target.Append(attr);
			return target.Append(' ');
        }

        public static string Synopsis(Type type, string head)
        {
            StructureAttribute s = StructureAttribute.Specifier(type);

			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			Conjunct(builder, head);

			foreach (ValueAttribute attribute in s.Values) {
				switch (attribute) {
					case CommandAttribute command:
						Conjunct(builder, command.Name);
						break;
					case ArgumentSinkAttribute sink: {
						builder.Append('<');
						builder.Append(sink.Name);
						builder.Append("> ");
						break;
					}
					default:
						throw new NotSupportedException();
				}
			}

			if (s.Options.Any()) {
				builder.Append("[<options>] ");
			}
			
			foreach (ArgumentAttribute arg in s.Arguments) {
				if (arg.Required) {
					builder.Append($"<{arg.PropertyName}> ");
				} else {
					builder.Append($"[<{arg.PropertyName}>] ");
				}
			}

			return builder.ToString();
		}

		public static string Usage(Type type, string head)
        {
            StructureAttribute structure = StructureAttribute.Specifier(type);

            System.Text.StringBuilder builder = new System.Text.StringBuilder();

	        Conjunct(builder, head);

            // TakeWhile stops at the first value that is not a command, so commands declared after
            // a sink are left out.
            foreach (ValueAttribute attribute in structure.Values.TakeWhile(a => a is CommandAttribute)) {
				builder.Append(attribute.Name);
				builder.Append(' ');
            }

			return builder.ToString();
        }
    }

	public class StructureAttribute
	{
		private StructureAttribute(Type type) {
			Type = type;
		}

		public Type Type { get; set; }

		public ValueAttribute[] Values { get; set; }

		public ArgumentAttribute[] Arguments { get; set; }

		public OptionBinding[] Options { get; set; }

		public static StructureAttribute Specifier(Type type) {
			if (type == null)
				throw new ArgumentNullException(nameof(type));

			TypeInfo info = type.GetTypeInfo();
			StructureAttribute structure = new StructureAttribute(type);

			List<ValueAttribute> values = new List<ValueAttribute>();
			List<ArgumentAttribute> arguments = new List<ArgumentAttribute>();
			List<OptionAttribute> options = new List<OptionAttribute>();

			values.AddRange(info.GetCustomAttributes<CommandAttribute>());

			// GetProperties() with no flags returns only public properties.
			foreach (PropertyInfo property in info.GetProperties()) {
				foreach (ArgumentSinkAttribute sink in property.GetCustomAttributes<ArgumentSinkAttribute>()) {
					// Each attribute is linked back to the property it was declared on, so the
					// parser can later bind values to that property.
					sink.Property = property;
					values.Add(sink);
				}

				foreach (ArgumentAttribute argument in property.GetCustomAttributes<ArgumentAttribute>()) {
					argument.Property = property;
					arguments.Add(argument);
				}

				foreach (OptionAttribute option in property.GetCustomAttributes<OptionAttribute>()) {
					option.Property = property;
					options.Add(option);
				}
			}

			// OrderBy is stable, so commands and sinks that share an Index keep the order they
			// were found in, with type-level commands first.
			structure.Values = values.OrderBy(v => v.Index).ToArray();
			structure.Arguments = arguments.OrderBy(a => a.Position).ToArray();
			// Each option is wrapped in an OptionBinding that also carries the target type.
			structure.Options = options.Select(o => new OptionBinding(o, type)).ToArray();

			return structure;
		}
	}
}

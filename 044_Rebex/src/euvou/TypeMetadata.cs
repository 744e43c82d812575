/*
 * Reads by reflection the command shape of a type: fixed verbs from the type's VerbAttribute, and
 * variable verbs, positional values and options from attributes on its public properties. Create
 * is the only way to build one, since the constructor is private; CommandBinder and UsageFormatter
 * each call it for the type they handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Rebex.CmdParse;

namespace euvou
{
    public class TypeMetadata
    {
        private TypeMetadata(Type t)
        {
            this.TargetType = t;
        }

        private System.Type targetType;
        public System.Type TargetType
        {
            get => this.targetType;
            set => this.targetType = value;
        }

        private dzpgj[] verbs;
        public dzpgj[] Verbs
        {
            get => this.verbs;
            set => this.verbs = value;
        }

        private ValueAttribute[] values;
        public ValueAttribute[] Values
        {
            get => this.values;
            set => this.values = value;
        }

        private OptionDescriptor[] options;
        public OptionDescriptor[] Options
        {
            get => this.options;
            set => this.options = value;
        }

        public static TypeMetadata Create(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var typeInfo = type.GetTypeInfo();
            var metadata = new TypeMetadata(type);

            var verbs = new List<dzpgj>();
            var values = new List<ValueAttribute>();
            var options = new List<OptionAttribute>();

            verbs.AddRange(typeInfo.GetCustomAttributes<VerbAttribute>());
            foreach (PropertyInfo property in typeInfo.GetProperties())
            {
                // Each property-level attribute is given back the PropertyInfo it sits on, in
                // xmehi, qevjr or Property, which CommandBinder passes to the binders it builds;
                // one property may carry several kinds at once.
                foreach (VariableVerbAttribute variableVerb in property.GetCustomAttributes<VariableVerbAttribute>())
                {
                    variableVerb.xmehi = property;
                    verbs.Add(variableVerb);
                }

                foreach (ValueAttribute valueAttribute in property.GetCustomAttributes<ValueAttribute>())
                {
                    valueAttribute.qevjr = property;
                    values.Add(valueAttribute);
                }

                foreach (OptionAttribute optionAttribute in property.GetCustomAttributes<OptionAttribute>())
                {
                    optionAttribute.Property = property;
                    options.Add(optionAttribute);
                }
            }

            // Fixed and variable verbs are sorted together by Index and values by fuink, and
            // OrderBy keeps equal keys in discovery order. Options keep the order GetProperties
            // returns and are wrapped in descriptors for this type.
            metadata.Verbs = verbs.OrderBy(verb => verb.Index).ToArray();
            metadata.Values = values.OrderBy(item => item.fuink).ToArray();
            metadata.Options = options.Select(option => new OptionDescriptor(option, type)).ToArray();
            return metadata;
        }
    }
}

/*
 * Reads an options class by reflection into three lists: verbs, positional values and option
 * descriptors. Fixed verbs come from attributes on the class; variable verbs, values and options
 * come from attributes on its properties, and each property attribute is given the property it
 * sits on so binders can later set it. Verbs are sorted by Index and values by Order, which
 * ClassBindingGenerator relies on when it stacks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Rebex.CmdParse
{
    public class OptionClassMetadata
    {
        private OptionClassMetadata(Type t)
        {
            this.Type = t;
        }

        public Type Type { get; set; }
        public VerbAttributeBase[] VerbAttributes { get; set; }
        public ValueAttribute[] ValueAttributes { get; set; }
        public OptionDescriptor[] Options { get; set; }

        public static OptionClassMetadata CreateFrom(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var typeInfo = type.GetTypeInfo();
            var ret = new OptionClassMetadata(type);
            var verbAttrTemp = new List<VerbAttributeBase>();
            var valueAttrTemp = new List<ValueAttribute>();
            var optAttrTemp = new List<OptionAttribute>();

            // Class-level verbs get no Property; binding only compares them with the token.
            verbAttrTemp.AddRange(typeInfo.GetCustomAttributes<VerbAttribute>());

            foreach (var p in typeInfo.GetProperties())
            {
                foreach (var v in p.GetCustomAttributes<VariableVerbAttribute>())
                {
                    v.Property = p;
                    verbAttrTemp.Add(v);
                }
                foreach (var o in p.GetCustomAttributes<ValueAttribute>())
                {
                    o.Property = p;
                    valueAttrTemp.Add(o);
                }
                foreach (var o in p.GetCustomAttributes<OptionAttribute>())
                {
                    o.Property = p;
                    optAttrTemp.Add(o);
                }
            }

            // Fixed and variable verbs share one Index sequence, so a variable verb can sit before
            // or after fixed ones.
            ret.VerbAttributes = verbAttrTemp.OrderBy(va => va.Index).ToArray();
            ret.ValueAttributes = valueAttrTemp.OrderBy(va => va.Order).ToArray();
            ret.Options = optAttrTemp.Select(oa => new OptionDescriptor(oa, type)).ToArray();

            return ret;
        }
    }
}

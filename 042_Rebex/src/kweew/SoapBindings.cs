/*
 * Both classes share one pattern: GetOrCreate looks up an instance with qyxrb.mdnwh under the key
 * namespace, slash, name, and only on null constructs one and hands it to qyxrb.xgswa.
 */
namespace kweew
{
    internal partial class ExhaustiveQueryBase : eupgl
    {
        public static ExhaustiveQueryBase GetOrCreate(string name, string ns)
        {
            // For example, name "Query" and ns "urn:q" give key "urn:q/Query".
            ExhaustiveQueryBase instance = qyxrb.mdnwh<ExhaustiveQueryBase>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ExhaustiveQueryBase(name, ns);
                qyxrb.xgswa(instance);
            }
            return instance;
        }

        /// <summary>
        /// Name and namespace go unchanged to the eupgl base.
        /// </summary>
        public ExhaustiveQueryBase(string name, string ns) : base(name, ns)
        {
        }
    }
}

namespace kweew
{
    internal partial class QueryBase : eupgl
    {
        public static QueryBase GetOrCreate(string name, string ns)
        {
            QueryBase instance = qyxrb.mdnwh<QueryBase>(ns + "/" + name);
            if (instance == null)
            {
                instance = new QueryBase(name, ns);
                qyxrb.xgswa(instance);
            }
            return instance;
        }

        public QueryBase(string name, string ns) : base(name, ns)
        {
        }
    }
}

/*
 * Routes the untyped ifjoe entry point of zsoek to a strongly typed WriteValue, checking the
 * instance's runtime type before casting.
 */
namespace Rebex.Net.Ews.Internals
{
    using System;
    using System.Xml;

    /// <summary>
    /// Base for writers that serialize instances of exactly one type.
    /// </summary>
    internal abstract class TypedXmlValueWriter<T> : zsoek
    {
        public abstract void WriteValue(XmlWriter writer, T value);

        public TypedXmlValueWriter(string name, string ns) : base(name, ns)
        {
        }

        public override void ifjoe(XmlWriter writer, object instance)
        {
            // The match is exact, so an instance of a type derived from T is rejected too.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(zrflp.abbsl("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }

            // The check above ensures this cast succeeds.
            WriteValue(writer, (T)instance);
        }
    }
}

/*
 * Base class for serializers that write values of exactly one type T, passing checked instances to
 * the typed WriteValue.
 */
namespace juwep
{
  internal abstract class TypedSerializer<T> : pzohv
  {
    public abstract void WriteValue(global::System.Xml.XmlWriter writer, T value);

    public TypedSerializer(string name, string ns)
      : base(name, ns)
    {
    }

    public override void widqq(global::System.Xml.XmlWriter writer, object instance)
    {
      // The match is exact, so an instance of a subclass of T is rejected as well.
      if (instance.GetType() != typeof (T))
        throw new global::System.ArgumentException(gdrlb.xpbty("Expected instance type '{0}' but it was {1}.", (object) typeof (T), (object) instance.GetType()), nameof (instance));
      this.WriteValue(writer, (T) instance);
    }
  }
}

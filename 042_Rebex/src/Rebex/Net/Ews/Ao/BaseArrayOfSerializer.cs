using System;
using System.Xml;

namespace Rebex.Net.Ews.Ao
{
   /// <summary>
   /// Serializer for common ews types. (like ArrayOfX)
   /// </summary>
   internal abstract class BaseArrayOfSerializer<T> : BaseItemSerializer
   {
      public BaseArrayOfSerializer(string elementName, string nameSpace) : base(elementName, nameSpace)
      {
      }

      /// <summary>
      /// Called from Serialize only after the instance's type is confirmed to be exactly T.
      /// </summary>
      public abstract void ProtSerialize(XmlWriter writer, T instance);

      /// <summary>
      /// Serializes the object to the XmlWriter.
      /// </summary>
      /// <param name="writer">Xml writer.</param>
      /// <param name="instance">Instance of the type.</param>
      public override void Serialize(XmlWriter writer, object instance)
      {
         // Requires an exact type match, so a subclass of T is rejected as well; a null instance
         // throws NullReferenceException here instead.
         if (instance.GetType() != typeof(T))
         {
            throw new System.ArgumentException("Expected instance type \'" + typeof(T) + "\' but it was " + instance.GetType() + ".", "instance");
         }
         this.ProtSerialize(writer, ((T)instance));
      }
   }
}

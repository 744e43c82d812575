		/*
		 * Serializes objects to XML in two ways: a generic serializer checks the runtime type and
		 * hands the cast value to a typed method, and a shared serializer writes an element with
		 * no content, reusing instances stored in a registry.
		 */
		using System;
	using System.Xml;
	namespace
Rebex.Ews.Serialization
	{
		internal abstract class
TypedXmlSerializer<
T
>:
XmlTypeSerializer
		{
			public abstract void
SerializeInstance(
XmlWriter writer, 
T
 instance);
			public
TypedXmlSerializer(
string name, 
string ns
)
: base(
name, 
ns
)
			{
				return;
			}
			public override void
Serialize(
XmlWriter writer, 
object instance
)
			{
				// Requires the exact type, so subclasses of T are rejected.
				if(
instance.GetType() 
!= typeof(
T
)
)
				{
					throw
new 
ArgumentException(
StringUtil.Format("Expected instance type '{0}' but it was {1}.", 
(
object)typeof(
T
), 
(
object)instance.
GetType()
)
, 
"instance"
);
				}
SerializeInstance(
writer, 
(
T
)instance);
				return;
			}
		}
		internal class
EmptyElementSerializer:
XmlTypeSerializer
		{
			public static
EmptyElementSerializer 
GetOrCreate(
string name, 
string ns
)
			{
				// The lookup key joins namespace and name, such as "urn:a" and "Item" giving
				// "urn:a/Item".
				var
serializer 
= 
SerializerRegistry.Find<
EmptyElementSerializer
>(
ns 
+ "/" + 
name
);
				if(
serializer 
== null
)
				{
serializer 
= new 
EmptyElementSerializer(
name, 
ns
);
SerializerRegistry.Register(
serializer
);
				}
				return
serializer;
			}
			public
EmptyElementSerializer(
string name, 
string ns
)
: base(
name, 
ns
)
			{
				return;
			}
			public void
WriteEmptyElement(
XmlWriter writer, 
SerializationContext context
)
			{
				// A null ElementName writes nothing; the matching check below keeps start and end
				// balanced.
				if(
ElementName 
!= null
)
				{
writer.WriteStartElement(
XmlPrefixes.GetPrefix(
Namespace
)
, 
ElementName, 
Namespace);
				}
				if(
ElementName 
!= null
)
				{
writer.WriteEndElement();
				}
				return;
			}
		}
	}

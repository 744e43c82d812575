/*
 * Turns request objects into XML. There is one serializer for each of twenty numbered request
 * types and one for a membership request, and each writes an optional wrapping element around the
 * shared request content, which it hands to a base request serializer for the same namespace.
 * Instances come from GetInstance, which reuses a serializer from SerializerCache under the key
 * namespace + "/" + element name, and creates and registers a new one only when the lookup misses.
 * Each Serialize call opens the wrapper, writes the base content, then closes the wrapper, so the
 * writer must already sit where the element belongs. The membership serializer also writes Members
 * and Owners lists after the base content, one identity details element per entry.
 */
using System.Xml;
namespace EwsSerialization
{
/// <summary>
/// Serializes Request01. Its output is only the base request content, optionally wrapped in an
/// element named ElementName in ElementNamespace.
/// </summary>
internal class Request01Serializer : TypeSerializer<Request01>
{
/// <summary>
/// Created once in the constructor for this serializer's namespace and reused by every Serialize
/// call on this instance.
/// </summary>
private BaseRequestSerializer baseSerializer;
/// <summary>
/// Returns the cached serializer for this namespace and element name, or builds one on a miss. For
/// example, namespace N and element "X" look up the key "N/X". A miss both constructs and
/// registers, so later calls with the same pair find that instance.
/// </summary>
public static Request01Serializer GetInstance(string elementName, string xmlNamespace)
{
// A null elementName concatenates as an empty string, so the key becomes the namespace followed by
// a bare slash, e.g. "N/".
Request01Serializer serializer = SerializerCache.Get<Request01Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request01Serializer(elementName, xmlNamespace);
// Without this registration, every GetInstance call for the same pair would construct a fresh
// serializer and fetch the base serializer again.
SerializerCache.Add(serializer);
}
return serializer;
}
/// <summary>
/// The base serializer is requested with a null element name and this serializer's namespace. In
/// the serializers shown here, a null element name means Serialize writes no enclosing element.
/// </summary>
public Request01Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
/// <summary>
/// Writes value at the writer's current position: an optional start tag, then the base request
/// content, then the matching end tag.
/// </summary>
public override void Serialize(XmlWriter writer, Request01 value)
{
// A null ElementName lets a caller embed the content directly inside an element it has already
// opened itself.
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
// value is passed as the base serializer's type, so only what that serializer writes reaches the
// output; this class adds no content of its own.
this.baseSerializer.Serialize(writer, value);
// This uses the same condition as the start tag, so WriteEndElement closes exactly the element
// opened above and never one the caller still owns.
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request02 the same way: an optional wrapper around content written entirely by the
/// base request serializer.
/// </summary>
internal class Request02Serializer : TypeSerializer<Request02>
{
private BaseRequestSerializer baseSerializer;
public static Request02Serializer GetInstance(string elementName, string xmlNamespace)
{
// The lookup uses the generic type argument as well as the key string. A hit returns a shared
// instance, so per-call state must not be stored on it.
Request02Serializer serializer = SerializerCache.Get<Request02Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request02Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request02Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
// Calling this constructor directly bypasses the cache; GetInstance is the path that shares
// instances.
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request02 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request03 as base request content inside an optional wrapper element.
/// </summary>
internal class Request03Serializer : TypeSerializer<Request03>
{
private BaseRequestSerializer baseSerializer;
public static Request03Serializer GetInstance(string elementName, string xmlNamespace)
{
Request03Serializer serializer = SerializerCache.Get<Request03Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request03Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request03Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
/// <summary>
/// If the base serializer throws, the end tag below is never written, and the writer is left with
/// this element still open.
/// </summary>
public override void Serialize(XmlWriter writer, Request03 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request04; it has no fields of its own to write beyond the base request content.
/// </summary>
internal class Request04Serializer : TypeSerializer<Request04>
{
private BaseRequestSerializer baseSerializer;
public static Request04Serializer GetInstance(string elementName, string xmlNamespace)
{
// For element "Req" in namespace "urn:a", the key is "urn:a/Req". The same element name in another
// namespace gets its own instance.
Request04Serializer serializer = SerializerCache.Get<Request04Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request04Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request04Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request04 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request05 through the shared base request serializer, with an optional wrapper.
/// </summary>
internal class Request05Serializer : TypeSerializer<Request05>
{
private BaseRequestSerializer baseSerializer;
public static Request05Serializer GetInstance(string elementName, string xmlNamespace)
{
Request05Serializer serializer = SerializerCache.Get<Request05Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request05Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request05Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request05 value)
{
// The prefix is looked up from ElementNamespace alone, not from the element name, so every element
// this class writes in one namespace shares a prefix.
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request06; the only difference from the base request output is the optional wrapper
/// element.
/// </summary>
internal class Request06Serializer : TypeSerializer<Request06>
{
private BaseRequestSerializer baseSerializer;
public static Request06Serializer GetInstance(string elementName, string xmlNamespace)
{
Request06Serializer serializer = SerializerCache.Get<Request06Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request06Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request06Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
/// <summary>
/// With a null ElementName the writer is passed straight to the base serializer, and nothing is
/// written here.
/// </summary>
public override void Serialize(XmlWriter writer, Request06 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request07 by wrapping the base request content.
/// </summary>
internal class Request07Serializer : TypeSerializer<Request07>
{
private BaseRequestSerializer baseSerializer;
public static Request07Serializer GetInstance(string elementName, string xmlNamespace)
{
Request07Serializer serializer = SerializerCache.Get<Request07Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request07Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request07Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
// Runs once per constructed instance, so cached serializers do not repeat this lookup on each
// Serialize call.
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request07 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request08 with the wrapper-then-base-content pattern.
/// </summary>
internal class Request08Serializer : TypeSerializer<Request08>
{
private BaseRequestSerializer baseSerializer;
public static Request08Serializer GetInstance(string elementName, string xmlNamespace)
{
Request08Serializer serializer = SerializerCache.Get<Request08Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request08Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request08Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request08 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request09 as base request content within an optional element.
/// </summary>
internal class Request09Serializer : TypeSerializer<Request09>
{
private BaseRequestSerializer baseSerializer;
public static Request09Serializer GetInstance(string elementName, string xmlNamespace)
{
Request09Serializer serializer = SerializerCache.Get<Request09Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request09Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request09Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request09 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request10; all content comes from the base request serializer.
/// </summary>
internal class Request10Serializer : TypeSerializer<Request10>
{
private BaseRequestSerializer baseSerializer;
public static Request10Serializer GetInstance(string elementName, string xmlNamespace)
{
Request10Serializer serializer = SerializerCache.Get<Request10Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request10Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request10Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request10 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request11 with an optional wrapper around the base request content.
/// </summary>
internal class Request11Serializer : TypeSerializer<Request11>
{
private BaseRequestSerializer baseSerializer;
public static Request11Serializer GetInstance(string elementName, string xmlNamespace)
{
Request11Serializer serializer = SerializerCache.Get<Request11Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request11Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request11Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request11 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request12 with an optional wrapper around the base request content.
/// </summary>
internal class Request12Serializer : TypeSerializer<Request12>
{
private BaseRequestSerializer baseSerializer;
public static Request12Serializer GetInstance(string elementName, string xmlNamespace)
{
Request12Serializer serializer = SerializerCache.Get<Request12Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request12Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request12Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request12 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request13; apart from the wrapper, its output matches the base request serializer's
/// output for the same value.
/// </summary>
internal class Request13Serializer : TypeSerializer<Request13>
{
private BaseRequestSerializer baseSerializer;
public static Request13Serializer GetInstance(string elementName, string xmlNamespace)
{
Request13Serializer serializer = SerializerCache.Get<Request13Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request13Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request13Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request13 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request14 using the shared base request serializer.
/// </summary>
internal class Request14Serializer : TypeSerializer<Request14>
{
private BaseRequestSerializer baseSerializer;
public static Request14Serializer GetInstance(string elementName, string xmlNamespace)
{
Request14Serializer serializer = SerializerCache.Get<Request14Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request14Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request14Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request14 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request15 using the shared base request serializer, with an optional wrapper.
/// </summary>
internal class Request15Serializer : TypeSerializer<Request15>
{
private BaseRequestSerializer baseSerializer;
public static Request15Serializer GetInstance(string elementName, string xmlNamespace)
{
Request15Serializer serializer = SerializerCache.Get<Request15Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request15Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request15Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request15 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes MembershipRequest. After the base request content it writes optional Members and
/// Owners lists of identity details, all inside the optional wrapper element.
/// </summary>
internal class MembershipRequestSerializer : TypeSerializer<MembershipRequest>
{
/// <summary>
/// Set in the constructor and used first in Serialize, so the base content always precedes both
/// lists.
/// </summary>
private BaseRequestSerializer baseSerializer;
/// <summary>
/// Not set by the constructor. It is assigned inside each list loop just before use, so its value
/// is whichever instance the last lookup returned.
/// </summary>
private IdentityDetailsSerializer identitySerializer;
public static MembershipRequestSerializer GetInstance(string elementName, string xmlNamespace)
{
MembershipRequestSerializer serializer = SerializerCache.Get<MembershipRequestSerializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new MembershipRequestSerializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public MembershipRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
/// <summary>
/// Output order is wrapper start, base content, Members, Owners, wrapper end. Swapping the two list
/// blocks would change the element order in the document.
/// </summary>
public override void Serialize(XmlWriter writer, MembershipRequest value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
// A null array omits the Members element entirely, while an empty array still writes an empty
// Members element. An array of two entries writes Members with two IdentityDetails children.
if (value.Members != null)
{writer.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");
IdentityDetails[] members=value.Members;
for (int i = 0; i < members.Length; i++)
{
IdentityDetails member=members[i];
// The lookup runs on every iteration but uses the same name and namespace each time, so after the
// first call it returns the cached instance.
this.identitySerializer=IdentityDetailsSerializer.GetInstance("IdentityDetails","http://schemas.microsoft.com/exchange/services/2006/types");
// Each entry is written as its own IdentityDetails element in the types namespace, inside the
// Members element opened above.
this.identitySerializer.Serialize(writer,member);
}
writer.WriteEndElement();
}
// Owners gets the same handling as Members: omitted when null, written empty when the array is
// empty, always after Members.
if (value.Owners != null)
{writer.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");
IdentityDetails[] owners=value.Owners;
for (int i = 0; i < owners.Length; i++)
{
IdentityDetails owner=owners[i];
// The same identity serializer is reused for owners, so owner and member entries share one element
// name and namespace.
this.identitySerializer=IdentityDetailsSerializer.GetInstance("IdentityDetails","http://schemas.microsoft.com/exchange/services/2006/types");
this.identitySerializer.Serialize(writer,owner);
}
// Closes Owners before the wrapper end below; the two end calls must stay in this order.
writer.WriteEndElement();
}
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request16 as an optional wrapper around the base request content.
/// </summary>
internal class Request16Serializer : TypeSerializer<Request16>
{
private BaseRequestSerializer baseSerializer;
public static Request16Serializer GetInstance(string elementName, string xmlNamespace)
{
Request16Serializer serializer = SerializerCache.Get<Request16Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request16Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request16Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request16 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request17 through the base request serializer for its namespace.
/// </summary>
internal class Request17Serializer : TypeSerializer<Request17>
{
private BaseRequestSerializer baseSerializer;
public static Request17Serializer GetInstance(string elementName, string xmlNamespace)
{
Request17Serializer serializer = SerializerCache.Get<Request17Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request17Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request17Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request17 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request18 with the same wrapper and base-content steps.
/// </summary>
internal class Request18Serializer : TypeSerializer<Request18>
{
private BaseRequestSerializer baseSerializer;
public static Request18Serializer GetInstance(string elementName, string xmlNamespace)
{
Request18Serializer serializer = SerializerCache.Get<Request18Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request18Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request18Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request18 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request19; nothing beyond the base request content is written.
/// </summary>
internal class Request19Serializer : TypeSerializer<Request19>
{
private BaseRequestSerializer baseSerializer;
public static Request19Serializer GetInstance(string elementName, string xmlNamespace)
{
Request19Serializer serializer = SerializerCache.Get<Request19Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request19Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request19Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request19 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
/// <summary>
/// Serializes Request20 with an optional wrapper and the shared base request serializer.
/// </summary>
internal class Request20Serializer : TypeSerializer<Request20>
{
private BaseRequestSerializer baseSerializer;
public static Request20Serializer GetInstance(string elementName, string xmlNamespace)
{
Request20Serializer serializer = SerializerCache.Get<Request20Serializer>(xmlNamespace + "/" + elementName);
if (serializer == null)
{
serializer = new Request20Serializer(elementName, xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public Request20Serializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
this.baseSerializer=BaseRequestSerializer.GetInstance(null, xmlNamespace);
}
public override void Serialize(XmlWriter writer, Request20 value)
{
if (this.ElementName != null)
{writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);}
this.baseSerializer.Serialize(writer, value);
// Only balanced against the start tag when ElementName is non-null; otherwise the caller's open
// element stays untouched.
if (this.ElementName != null)
{writer.WriteEndElement();}
}
}
}

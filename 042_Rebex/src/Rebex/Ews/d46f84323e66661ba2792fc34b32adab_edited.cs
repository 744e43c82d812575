/*
 * Writes several request-header and helper types as XML elements through an XmlWriter, one
 * serializer class per type. Each serializer is obtained through a static GetInstance that looks
 * in SerializerCache under the key namespace + "/" + name and creates and adds a new instance on a
 * miss. Serialize opens a wrapper element only when ElementName is non-null, writes the child
 * elements in a fixed order and then closes the wrapper under the same condition. Nested objects
 * are passed to child serializers fetched from the same cache with fixed element names in the
 * types namespace. For example, ExchangeImpersonation delegates to ConnectingSID, which delegates
 * to one of four identifier serializers.
 */
using Rebex.Ews.Types;
using System;
using System.Xml;
namespace Rebex.Ews {
/// <summary>
/// Writes the single identifier held in ConnectingSidType.Identifier as a child element whose name
/// is chosen by the identifier's runtime type.
/// </summary>
internal class ConnectingSidSerializer : XmlElementSerializer<ConnectingSidType> {
/// <summary>
/// Each of these four fields is reassigned from the cache inside Serialize right before it is used,
/// so its value after a call is whatever that call fetched.
/// </summary>
private PrincipalNameSerializer principalNameSerializer;
private SidSerializer sidSerializer;
private PrimarySmtpAddressSerializer primarySmtpAddressSerializer;
private SmtpAddressSerializer smtpAddressSerializer;
/// <summary>
/// The cache key joins namespace and name with a slash, so name "ConnectingSID" in namespace "X"
/// gives "X/ConnectingSID". SerializerCache.Add receives only the serializer, so the key it stores
/// under comes from the serializer itself.
/// </summary>
public static ConnectingSidSerializer GetInstance(string name, string ns)
{
                ConnectingSidSerializer serializer = SerializerCache.Get<ConnectingSidSerializer>(ns + "/" + name);
                if(serializer == null)
                {
                                serializer = new ConnectingSidSerializer(name, ns);
                                SerializerCache.Add(serializer);
                }
                return serializer;
}

/// <summary>
/// The name and namespace go to the base class and come back as ElementName and ElementNamespace,
/// which Serialize uses for the wrapper element.
/// </summary>
public ConnectingSidSerializer(string name, string ns) : base(name, ns) {
}
/// <summary>
/// When ElementName is null, no wrapper is written and the child element goes straight into
/// whatever element the caller has open.
/// </summary>
public override void Serialize(XmlWriter writer, ConnectingSidType value) {
                if(ElementName != null)
                {
                                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
                }
                // Identifier is typed as object. Each branch compares the exact runtime type, so a
                // null value, an unlisted type or a subclass of a listed type writes no child, and
                // the wrapper, if written, stays empty.
                object identifier = value.Identifier;
                if(identifier != null)
                {
                                // The four checks are independent ifs, but exact type equality
                                // lets at most one of them match a given identifier.
                                if(identifier.GetType() == typeof(PrincipalNameType))
                                {
                                                // The element name comes from this call and not from
                                                // the identifier, so a PrincipalNameType is always
                                                // written as PrincipalName.
                                                principalNameSerializer = PrincipalNameSerializer.GetInstance("PrincipalName", "http://schemas.microsoft.com/exchange/services/2006/types");
                                                principalNameSerializer.Serialize(writer, (PrincipalNameType) identifier);
                                }
                                if(identifier.GetType() == typeof(SidType))
                                {
                                                sidSerializer = SidSerializer.GetInstance("SID", "http://schemas.microsoft.com/exchange/services/2006/types");
                                                sidSerializer.Serialize(writer, (SidType) identifier);
                                }
                                if(identifier.GetType() == typeof(PrimarySmtpAddressType))
                                {
                                                primarySmtpAddressSerializer = PrimarySmtpAddressSerializer.GetInstance("PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                                                primarySmtpAddressSerializer.Serialize(writer, (PrimarySmtpAddressType)identifier);
                                }
                                if(identifier.GetType() == typeof(SmtpAddressType))
                                {
                                                smtpAddressSerializer = SmtpAddressSerializer.GetInstance("SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                                                smtpAddressSerializer.Serialize(writer, (SmtpAddressType)identifier);
                                }
                }
                // The closing call must use the same condition as the opening call. Otherwise
                // WriteEndElement would close an element that belongs to the caller.
                if(ElementName != null)
                {
                                writer.WriteEndElement();
                }
}
}
/// <summary>
/// Writes a server version as up to four integer elements followed by a Version string element.
/// </summary>
internal class ServerVersionInfoSerializer : XmlElementSerializer<ServerVersionInfoType> {
public static ServerVersionInfoSerializer GetInstance(string name, string ns)
{
                ServerVersionInfoSerializer serializer = SerializerCache.Get<ServerVersionInfoSerializer>(ns + "/" + name);
                if(serializer == null)
                {
                                serializer = new ServerVersionInfoSerializer(name, ns);
                                SerializerCache.Add(serializer);
                }
                return serializer;
}

public ServerVersionInfoSerializer(string name, string ns) : base(name, ns) {
}
public override void Serialize(XmlWriter writer, ServerVersionInfoType value) {
                if(ElementName != null)
                {
                                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
                }
                // Each integer is written only when its Specified flag is true. For example, with
                // MajorVersion 15 flagged and MinorVersion unflagged, only MajorVersion appears
                // and the remaining elements keep their order: MajorVersion, MinorVersion,
                // MajorBuildNumber, MinorBuildNumber, Version.
                if(value.MajorVersionSpecified)
                {
                                XmlValueWriter.WriteInt32(writer, value.MajorVersion, "MajorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Single);
                }
                if(value.MinorVersionSpecified)
                {
                                XmlValueWriter.WriteInt32(writer, value.MinorVersion, "MinorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Single);
                }
                if(value.MajorBuildNumberSpecified)
                {
                                XmlValueWriter.WriteInt32(writer, value.MajorBuildNumber, "MajorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Single);
                }
                if(value.MinorBuildNumberSpecified)
                {
                                XmlValueWriter.WriteInt32(writer, value.MinorBuildNumber, "MinorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Single);
                }
                // No Specified flag guards Version, so this call is made on every Serialize,
                // whatever the value.
                XmlValueWriter.WriteString(writer, value.Version, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Single);
                if(ElementName != null)
                {
                                writer.WriteEndElement();
                }
}
}
/// <summary>
/// Wraps an optional time zone definition and passes it to the cached TimeZoneDefinition
/// serializer.
/// </summary>
internal class TimeZoneContextSerializer : XmlElementSerializer<TimeZoneContextType> {
private TimeZoneDefinitionSerializer timeZoneDefinitionSerializer;
public static TimeZoneContextSerializer GetInstance(string name, string ns)
{
                TimeZoneContextSerializer serializer = SerializerCache.Get<TimeZoneContextSerializer>(ns + "/" + name);
                if(serializer == null)
                {
                                serializer = new TimeZoneContextSerializer(name, ns);
                                SerializerCache.Add(serializer);
                }
                return serializer;
}

public TimeZoneContextSerializer(string name, string ns) : base(name, ns) {
}
public override void Serialize(XmlWriter writer, TimeZoneContextType value) {
                if(ElementName != null)
                {
                                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
                }
                // A null definition writes no child element, leaving an empty wrapper when
                // ElementName is set.
                if(value.TimeZoneDefinition != null)
                {
                                timeZoneDefinitionSerializer = TimeZoneDefinitionSerializer.GetInstance("TimeZoneDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
                                timeZoneDefinitionSerializer.Serialize(writer, value.TimeZoneDefinition);
                }
                if(ElementName != null)
                {
                                writer.WriteEndElement();
                }
}
}
/// <summary>
/// Writes the impersonation header, whose only content is the ConnectingSID element.
/// </summary>
internal class ExchangeImpersonationSerializer : XmlElementSerializer<ExchangeImpersonationType> {
private ConnectingSidSerializer connectingSidSerializer;
public static ExchangeImpersonationSerializer GetInstance(string name, string ns)
{
                ExchangeImpersonationSerializer serializer = SerializerCache.Get<ExchangeImpersonationSerializer>(ns + "/" + name);
                if(serializer == null)
                {
                                serializer = new ExchangeImpersonationSerializer(name, ns);
                                SerializerCache.Add(serializer);
                }
                return serializer;
}

public ExchangeImpersonationSerializer(string name, string ns) : base(name, ns) {
}
public override void Serialize(XmlWriter writer, ExchangeImpersonationType value) {
                if(ElementName != null)
                {
                                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
                }
                // Without a ConnectingSid, nothing is written inside the wrapper. With one, the
                // choice of identifier element is left to ConnectingSidSerializer.
                if(value.ConnectingSid != null)
                {
                                connectingSidSerializer = ConnectingSidSerializer.GetInstance("ConnectingSID", "http://schemas.microsoft.com/exchange/services/2006/types");
                                connectingSidSerializer.Serialize(writer, value.ConnectingSid);
                }
                if(ElementName != null)
                {
                                writer.WriteEndElement();
                }
}
}
/// <summary>
/// Writes the requested server version as one enumeration-valued Version element.
/// </summary>
internal class RequestServerVersionSerializer : XmlElementSerializer<RequestServerVersionType> {
public static RequestServerVersionSerializer GetInstance(string name, string ns)
{
                RequestServerVersionSerializer serializer = SerializerCache.Get<RequestServerVersionSerializer>(ns + "/" + name);
                if(serializer == null)
                {
                                serializer = new RequestServerVersionSerializer(name, ns);
                                SerializerCache.Add(serializer);
                }
                return serializer;
}

public RequestServerVersionSerializer(string name, string ns) : base(name, ns) {
}
public override void Serialize(XmlWriter writer, RequestServerVersionType value) {
                if(ElementName != null)
                {
                                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
                }
                // The enum value is always written. WriteEnum turns it into element text, so its
                // string form is decided there.
                XmlValueWriter.WriteEnum(writer, value.Version, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Single);
                if(ElementName != null)
                {
                                writer.WriteEndElement();
                }
}
}
/// <summary>
/// Writes two optional lists of role names, each inside its own container element.
/// </summary>
internal class ManagementRoleSerializer : XmlElementSerializer<ManagementRoleType> {
public static ManagementRoleSerializer GetInstance(string name, string ns)
{
                ManagementRoleSerializer serializer = SerializerCache.Get<ManagementRoleSerializer>(ns + "/" + name);
                if(serializer == null)
                {
                                serializer = new ManagementRoleSerializer(name, ns);
                                SerializerCache.Add(serializer);
                }
                return serializer;
}

public ManagementRoleSerializer(string name, string ns) : base(name, ns) {
}
public override void Serialize(XmlWriter writer, ManagementRoleType value) {
                if(ElementName != null)
                {
                                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
                }
                // The container uses the literal prefix "t" instead of
                // NamespacePrefixes.GetPrefix. A null list omits the container, while an empty
                // list still writes an empty UserRoles element.
                if(value.UserRoles != null)
                {
                                writer.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                                foreach(string userRole in value.UserRoles)
                                {
                                                // Each role becomes its own Role element, and
                                                // Multiple cardinality marks the element as one of a
                                                // repeated sequence.
                                                XmlValueWriter.WriteString(writer, userRole, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Multiple);
                                }
                                writer.WriteEndElement();
                }
                // Follows the same null and empty rules as UserRoles, and Role is reused as the
                // item element name, so the container alone tells the two lists apart.
                if(value.ApplicationRoles != null)
                {
                                writer.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                                foreach(string applicationRole in value.ApplicationRoles)
                                {
                                                XmlValueWriter.WriteString(writer, applicationRole, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Multiple);
                                }
                                // This closes ApplicationRoles only. The outer wrapper is closed
                                // separately below under the ElementName condition.
                                writer.WriteEndElement();
                }
                if(ElementName != null)
                {
                                writer.WriteEndElement();
                }
}
}
/// <summary>
/// Writes a list of strings as repeated String elements directly under the wrapper, with no
/// container between them.
/// </summary>
internal class ArrayOfStringsSerializer : XmlElementSerializer<ArrayOfStringsType> {
public static ArrayOfStringsSerializer GetInstance(string name, string ns)
{
                ArrayOfStringsSerializer serializer = SerializerCache.Get<ArrayOfStringsSerializer>(ns + "/" + name);
                if(serializer == null)
                {
                                serializer = new ArrayOfStringsSerializer(name, ns);
                                SerializerCache.Add(serializer);
                }
                return serializer;
}

public ArrayOfStringsSerializer(string name, string ns) : base(name, ns) {
}
public override void Serialize(XmlWriter writer, ArrayOfStringsType value) {
                if(ElementName != null)
                {
                                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
                }
                // Null Items writes no children. Unlike ManagementRole, there is no inner
                // container, so an empty list and a null list give the same output.
                if(value.Items != null)
                {
                                foreach(string item in value.Items)
                                {
                                                // Items are written in enumeration order, one String
                                                // element each with Multiple cardinality.
                                                XmlValueWriter.WriteString(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ElementCardinality.Multiple);
                                }
                }
                if(ElementName != null)
                {
                                writer.WriteEndElement();
                }
}
}
}

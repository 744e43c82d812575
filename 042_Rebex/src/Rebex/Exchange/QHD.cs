/*
 * Writes a PLP value as a long, fixed-order series of children. Action comes first. Then come
 * optional conversation and folder ids, flag-gated settings, a Categories list, the
 * RetentionPolicyTagId and an optional Flag. Reference-typed children are written when they are
 * non-null, and value-typed ones when their paired boolean is true. Id and flag children are
 * written by other writers fetched through YT under the child's name.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class QHD : VTY<PLP>
   {
      private HMY conversationIdWriter;
      private UOY folderIdWriter;
      private UVY flagWriter;
      public QHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public QHD YT(string elementName, string xmlNamespace)
      {
          QHD instance = CW.I<QHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new QHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, PLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // Action has no guard, so it is always the first child.
          ValueWriter.D(writer, (System.Enum)value.Z, "Action", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          if (value.D != null)
          {
              conversationIdWriter=HMY.YT("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
              conversationIdWriter.ZT(writer,value.D);
          }
          // ContextFolderId and DestinationFolderId both use UOY under different element names.
          // Each YT call therefore uses its own key, and folderIdWriter keeps whichever was
          // fetched last.
          if (value.J != null)
          {
              folderIdWriter=UOY.YT("ContextFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
              folderIdWriter.ZT(writer,value.J);
          }
          if (value.I)
          {
              ValueWriter.D(writer, value.C, "ConversationLastSyncTime", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.L)
          {
              ValueWriter.D(writer, value.W, "ProcessRightAway", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.B != null)
          {
              folderIdWriter=UOY.YT("DestinationFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
              folderIdWriter.ZT(writer,value.B);
          }
          // Each string in T becomes a String child in list order. For example, ["Red", "Blue"]
          // gives a Categories element with two String children. An empty list writes an empty
          // Categories element, and a null T leaves it out.
          if (value.T!=null)
          {
              writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
              foreach (string category in value.T)
              {
                  ValueWriter.D(writer, category, "String", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
              }

              writer.WriteEndElement();
          }
          // The pairs continue: A gates M (EnableAlwaysDelete), N gates Q (IsRead), V gates U
          // (DeleteType) and R gates O (RetentionPolicyType).
          if (value.A)
          {
              ValueWriter.D(writer, value.M, "EnableAlwaysDelete", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.N)
          {
              ValueWriter.D(writer, value.Q, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.V)
          {
              ValueWriter.D(writer, (System.Enum)value.U, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.R)
          {
              ValueWriter.D(writer, (System.Enum)value.O, "RetentionPolicyType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          // RetentionPolicyTagId has no guard and reaches ValueWriter.D on every call.
          ValueWriter.D(writer, value.ZY, "RetentionPolicyTagId", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          if (value.YY != null)
          {
              flagWriter=UVY.YT("Flag", "http://schemas.microsoft.com/exchange/services/2006/types");
              flagWriter.ZT(writer,value.YY);
          }
          // PY gates SuppressReadReceipts (DY), which is always the last child when present.
          if (value.PY)
          {
              ValueWriter.D(writer, value.DY, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}

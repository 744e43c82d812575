/*
 * Reads XML responses from an XmlReader into result objects, one class per result type, most of
 * them derived from zfvls. Every class has a static GetInstance that asks ldtsy.mchvn for an
 * object under the given version string; when that returns null, it builds one and registers it
 * with ldtsy.pqxye. Every reading method runs the same loop: call dspjo first when qlyhz accepts
 * the reader, then visit nodes until kqgdt returns false, calling dspjo whenever rvymr is set.
 * Inside that loop a class either hands nodes to a shared child serializer, copies named elements'
 * text into fields, or reads a child element through ReadSubtree, a nested serializer's vynbh and
 * a following fpeku call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace gnyis
{
   /// <summary>
   /// Fills an ejhdt by passing every element or attribute node it meets to one shared ffsau
   /// serializer. It sets no field of the result itself, so what ends up in the result depends on
   /// ffsau.sblzi.
   /// </summary>
   internal class ApplyConversationActionResponseSerializer : zfvls<ejhdt>
   {
      /// <summary>
      /// Set once in the constructor and reused for every call to sblzi on this instance.
      /// </summary>
      private ffsau responseSerializer;

      /// <summary>
      /// Returns the object that ldtsy.mchvn finds for this version string, or a new one. The new
      /// one is then registered, so a later lookup with the same string can return it instead of
      /// building again.
      /// </summary>
      public static ApplyConversationActionResponseSerializer GetInstance(string clientVersion)
      {
         // A null return means ldtsy holds no matching instance yet. That null is the only
         // condition that leads to construction below.
         ApplyConversationActionResponseSerializer instance = ldtsy.mchvn<ApplyConversationActionResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ApplyConversationActionResponseSerializer(clientVersion);
            // Registration happens after the constructor has finished, so the child serializer
            // field is already set when the instance becomes visible through ldtsy.
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ApplyConversationActionResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         // The child is requested with a null version whatever clientVersion this instance was
         // built with. Instances for different versions can therefore end up with the same child.
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Walks the reader from its current position. The preliminary dspjo call runs only when
      /// qlyhz accepts the reader, and after that the loop repeats as long as kqgdt returns true.
      /// </summary>
      public override void sblzi(XmlReader reader, ejhdt result)
      {
         // Runs before the first node is inspected. If qlyhz returns false, the loop starts
         // directly on the reader's current node.
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            // Only elements and attributes go to the child serializer. Text, whitespace, comments
            // and end tags are passed over and handled only by the rvymr and kqgdt checks below.
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               // The same result object is handed down, so ffsau writes into it directly. Wherever
               // ffsau leaves the reader is the position that rvymr and kqgdt then work from.
               this.responseSerializer.sblzi(reader, result);
            }
            // rvymr is read fresh on every pass, so anything that changes it during the pass
            // decides whether dspjo runs before the next kqgdt check.
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Fills a pxjbr in the same way the ejhdt reader does: each element or attribute node goes to a
   /// shared ffsau, and this class writes no fields of its own.
   /// </summary>
   internal class ExecuteDiagnosticMethodResponseSerializer : zfvls<pxjbr>
   {
      private ffsau responseSerializer;

      /// <summary>
      /// Looks up a cached instance by version string through ldtsy.mchvn. It builds and registers
      /// one only when the lookup returns null.
      /// </summary>
      public static ExecuteDiagnosticMethodResponseSerializer GetInstance(string clientVersion)
      {
         ExecuteDiagnosticMethodResponseSerializer instance = ldtsy.mchvn<ExecuteDiagnosticMethodResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ExecuteDiagnosticMethodResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ExecuteDiagnosticMethodResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         // As in the other ffsau-based readers, the child is fetched with a null version rather
         // than with clientVersion.
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// The loop is the same as in the other ffsau-based readers. Only the result type, pxjbr,
      /// differs, and the child serializer must accept it.
      /// </summary>
      public override void sblzi(XmlReader reader, pxjbr result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an lindc result and delegates every element or attribute node to the shared ffsau
   /// serializer.
   /// </summary>
   internal class ApplyConversationActionToResponseSerializer : zfvls<lindc>
   {
      private ffsau responseSerializer;

      public static ApplyConversationActionToResponseSerializer GetInstance(string clientVersion)
      {
         ApplyConversationActionToResponseSerializer instance = ldtsy.mchvn<ApplyConversationActionToResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ApplyConversationActionToResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      /// <summary>
      /// The base constructor receives clientVersion. The child serializer does not, because it is
      /// requested with null.
      /// </summary>
      public ApplyConversationActionToResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Keeps the reader moving through dspjo and kqgdt and leaves all field assignment to
      /// ffsau.sblzi.
      /// </summary>
      public override void sblzi(XmlReader reader, lindc result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a ccqer result by delegating element and attribute nodes to ffsau. No local names are
   /// checked here.
   /// </summary>
   internal class ApplyPhotoResponseSerializer : zfvls<ccqer>
   {
      private ffsau responseSerializer;

      public static ApplyPhotoResponseSerializer GetInstance(string clientVersion)
      {
         ApplyPhotoResponseSerializer instance = ldtsy.mchvn<ApplyPhotoResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ApplyPhotoResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      /// <summary>
      /// Takes one ffsau instance for the life of this object. Every ccqer read by this instance
      /// goes through that same child.
      /// </summary>
      public ApplyPhotoResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Does not stop early on any element name. The loop ends only when kqgdt returns false.
      /// </summary>
      public override void sblzi(XmlReader reader, ccqer result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a dnara result. Like the neighbouring response readers, it passes every element or
   /// attribute to ffsau.
   /// </summary>
   internal class GetUserPhotoResponseSerializer : zfvls<dnara>
   {
      private ffsau responseSerializer;

      public static GetUserPhotoResponseSerializer GetInstance(string clientVersion)
      {
         GetUserPhotoResponseSerializer instance = ldtsy.mchvn<GetUserPhotoResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new GetUserPhotoResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      /// <summary>
      /// The child is resolved when the instance is built, not when sblzi first runs, so it is in
      /// place before GetInstance registers this object.
      /// </summary>
      public GetUserPhotoResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Ignores node kinds other than element and attribute, apart from the shared rvymr and kqgdt
      /// handling.
      /// </summary>
      public override void sblzi(XmlReader reader, dnara result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a dkpzl result by handing element and attribute nodes to ffsau and setting nothing
   /// itself.
   /// </summary>
   internal class SynchronizationStateResponseSerializer : zfvls<dkpzl>
   {
      private ffsau responseSerializer;

      public static SynchronizationStateResponseSerializer GetInstance(string clientVersion)
      {
         SynchronizationStateResponseSerializer instance = ldtsy.mchvn<SynchronizationStateResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new SynchronizationStateResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public SynchronizationStateResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Same traversal as the other ffsau-based readers. The dkpzl result is filled only through
      /// the child call.
      /// </summary>
      public override void sblzi(XmlReader reader, dkpzl result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an nflni result with the shared ffsau child, using the same delegating loop.
   /// </summary>
   internal class ModernGroupTypeSerializer : zfvls<nflni>
   {
      private ffsau responseSerializer;

      public static ModernGroupTypeSerializer GetInstance(string clientVersion)
      {
         ModernGroupTypeSerializer instance = ldtsy.mchvn<ModernGroupTypeSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ModernGroupTypeSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ModernGroupTypeSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Each element or attribute node is forwarded with the same nflni object, so several nodes
      /// can add to one result.
      /// </summary>
      public override void sblzi(XmlReader reader, nflni result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an xvori result by delegating element and attribute nodes to ffsau.
   /// </summary>
   internal class GetThreadItemResponseSerializer : zfvls<xvori>
   {
      private ffsau responseSerializer;

      public static GetThreadItemResponseSerializer GetInstance(string clientVersion)
      {
         GetThreadItemResponseSerializer instance = ldtsy.mchvn<GetThreadItemResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new GetThreadItemResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public GetThreadItemResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Skips every non-element, non-attribute node. ffsau sees only the nodes that pass the type
      /// check.
      /// </summary>
      public override void sblzi(XmlReader reader, xvori result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an xqmyy result by the same delegation to ffsau used by the response readers above.
   /// </summary>
   internal class CreateItemFromMimeTryAcceptResponseSerializer : zfvls<xqmyy>
   {
      private ffsau responseSerializer;

      public static CreateItemFromMimeTryAcceptResponseSerializer GetInstance(string clientVersion)
      {
         CreateItemFromMimeTryAcceptResponseSerializer instance = ldtsy.mchvn<CreateItemFromMimeTryAcceptResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new CreateItemFromMimeTryAcceptResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public CreateItemFromMimeTryAcceptResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// The result object is never replaced here. It is only passed to ffsau.sblzi for each
      /// qualifying node.
      /// </summary>
      public override void sblzi(XmlReader reader, xqmyy result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a ksxju result by passing element and attribute nodes to the shared ffsau child.
   /// </summary>
   internal class GetRoomListsResponseSerializer : zfvls<ksxju>
   {
      private ffsau responseSerializer;

      public static GetRoomListsResponseSerializer GetInstance(string clientVersion)
      {
         GetRoomListsResponseSerializer instance = ldtsy.mchvn<GetRoomListsResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new GetRoomListsResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public GetRoomListsResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Same loop as the other delegating readers. ksxju must be a type that ffsau.sblzi accepts.
      /// </summary>
      public override void sblzi(XmlReader reader, ksxju result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a coyns result through the shared ffsau child, with no name-based handling of its own.
   /// </summary>
   internal class GetRoomsResponseSerializer : zfvls<coyns>
   {
      private ffsau responseSerializer;

      public static GetRoomsResponseSerializer GetInstance(string clientVersion)
      {
         GetRoomsResponseSerializer instance = ldtsy.mchvn<GetRoomsResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new GetRoomsResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public GetRoomsResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Forwards each element or attribute to ffsau. The loop exits when kqgdt reports no further
      /// node.
      /// </summary>
      public override void sblzi(XmlReader reader, coyns result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a sexgh result through the shared ffsau child serializer.
   /// </summary>
   internal class ApplyPhotoToUserPhotoResponseSerializer : zfvls<sexgh>
   {
      private ffsau responseSerializer;

      public static ApplyPhotoToUserPhotoResponseSerializer GetInstance(string clientVersion)
      {
         ApplyPhotoToUserPhotoResponseSerializer instance = ldtsy.mchvn<ApplyPhotoToUserPhotoResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ApplyPhotoToUserPhotoResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ApplyPhotoToUserPhotoResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// No local name is checked, so every element or attribute reaches ffsau.
      /// </summary>
      public override void sblzi(XmlReader reader, sexgh result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a pyagu result by delegating to the shared ffsau child.
   /// </summary>
   internal class ApplyPhotoToUserPhotoEmailResponseSerializer : zfvls<pyagu>
   {
      private ffsau responseSerializer;

      public static ApplyPhotoToUserPhotoEmailResponseSerializer GetInstance(string clientVersion)
      {
         ApplyPhotoToUserPhotoEmailResponseSerializer instance = ldtsy.mchvn<ApplyPhotoToUserPhotoEmailResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ApplyPhotoToUserPhotoEmailResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ApplyPhotoToUserPhotoEmailResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// Same traversal as the sexgh reader above, applied to pyagu.
      /// </summary>
      public override void sblzi(XmlReader reader, pyagu result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an fxujj result, again passing each element or attribute node to ffsau.
   /// </summary>
   internal class GetUserPhotoEmailResponseSerializer : zfvls<fxujj>
   {
      private ffsau responseSerializer;

      public static GetUserPhotoEmailResponseSerializer GetInstance(string clientVersion)
      {
         GetUserPhotoEmailResponseSerializer instance = ldtsy.mchvn<GetUserPhotoEmailResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new GetUserPhotoEmailResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public GetUserPhotoEmailResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.responseSerializer = ffsau.adbhq(null);
      }

      /// <summary>
      /// The last of the ffsau-based readers. Its loop matches the others exactly.
      /// </summary>
      public override void sblzi(XmlReader reader, fxujj result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.responseSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Walks a qfump element without reading any value into the result. Other readers use it as a
   /// fallback for element names they do not handle.
   /// </summary>
   internal class StringResponseSerializer : zfvls<qfump>
   {
      /// <summary>
      /// Uses the same ldtsy lookup-then-register steps as the other readers. Callers in this
      /// namespace ask for it with a null version.
      /// </summary>
      public static StringResponseSerializer GetInstance(string clientVersion)
      {
         StringResponseSerializer instance = ldtsy.mchvn<StringResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new StringResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public StringResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
      }

      /// <summary>
      /// The loop never checks node type or local name. It only drives dspjo and kqgdt, so the
      /// qfump passed in leaves unchanged by any code shown here.
      /// </summary>
      public override void sblzi(XmlReader reader, qfump result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an axqpb result. OrganizerLocation and AttendeeLocation are copied as text, and any
   /// other element or attribute name goes to the shared string serializer.
   /// </summary>
   internal class LocationBasedStateDefinitionSerializer : zfvls<axqpb>
   {
      /// <summary>
      /// Fetched in the constructor with a null version and used only in the default branch of the
      /// switch.
      /// </summary>
      private StringResponseSerializer stringSerializer;

      public static LocationBasedStateDefinitionSerializer GetInstance(string clientVersion)
      {
         LocationBasedStateDefinitionSerializer instance = ldtsy.mchvn<LocationBasedStateDefinitionSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new LocationBasedStateDefinitionSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public LocationBasedStateDefinitionSerializer(string clientVersion)
         : base(clientVersion)
      {
         // Because this calls StringResponseSerializer.GetInstance, a StringResponseSerializer may
         // be created and registered as a side effect of building this reader.
         this.stringSerializer = StringResponseSerializer.GetInstance(null);
      }

      /// <summary>
      /// Reads text straight out of the two named elements and sends every other name to
      /// stringSerializer, always with the same axqpb object.
      /// </summary>
      public override void sblzi(XmlReader reader, axqpb result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               // Matching is on the local name only, so a namespace prefix on the element does not
               // affect which case is taken.
               switch (localName)
               {
                  case "OrganizerLocation":
                  {
                     // An empty element has no text child, so mityj is left at whatever value it
                     // already had instead of being set to an empty string.
                     if (reader.IsEmptyElement)
                     {
                        break;
                     }
                     // Read moves onto the element's first child. For <OrganizerLocation>Hall
                     // A</OrganizerLocation> that child is the text node, and Value gives "Hall
                     // A".
                     reader.Read();
                     string value = reader.Value;
                     result.mityj = value;
                     break;
                  }
                  // Handled like OrganizerLocation. Non-empty content is stored in eadkb, and an
                  // empty element leaves eadkb unchanged.
                  case "AttendeeLocation":
                  {
                     if (reader.IsEmptyElement)
                     {
                        break;
                     }
                     reader.Read();
                     string value2 = reader.Value;
                     result.eadkb = value2;
                     break;
                  }
                  default:
                     // The axqpb result is passed as the stringSerializer's qfump argument, so
                     // axqpb must convert to qfump.
                     this.stringSerializer.sblzi(reader, result);
                     break;
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an hjdlk result by sending every element or attribute node to the shared string
   /// serializer, with no named cases of its own.
   /// </summary>
   internal class StateDefinitionSerializer : zfvls<hjdlk>
   {
      private StringResponseSerializer stringSerializer;

      public static StateDefinitionSerializer GetInstance(string clientVersion)
      {
         StateDefinitionSerializer instance = ldtsy.mchvn<StateDefinitionSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new StateDefinitionSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public StateDefinitionSerializer(string clientVersion)
         : base(clientVersion)
      {
         // Requested with a null version, the same way as in the location-based reader.
         this.stringSerializer = StringResponseSerializer.GetInstance(null);
      }

      /// <summary>
      /// Every qualifying node goes to stringSerializer.sblzi. Any value on the hjdlk therefore
      /// comes only from that call.
      /// </summary>
      public override void sblzi(XmlReader reader, hjdlk result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               this.stringSerializer.sblzi(reader, result);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a jfynm result. OccurrenceDate is parsed into a date, IsOccurrencePresent into a
   /// boolean with a companion flag, and all other names go to the string serializer.
   /// </summary>
   internal class DeletedOccurrenceStateDefinitionSerializer : zfvls<jfynm>
   {
      private StringResponseSerializer stringSerializer;

      public static DeletedOccurrenceStateDefinitionSerializer GetInstance(string clientVersion)
      {
         DeletedOccurrenceStateDefinitionSerializer instance = ldtsy.mchvn<DeletedOccurrenceStateDefinitionSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new DeletedOccurrenceStateDefinitionSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public DeletedOccurrenceStateDefinitionSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.stringSerializer = StringResponseSerializer.GetInstance(null);
      }

      /// <summary>
      /// The two named elements are read from their text child. Every other element or attribute is
      /// delegated.
      /// </summary>
      public override void sblzi(XmlReader reader, jfynm result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               switch (localName)
               {
                  case "OccurrenceDate":
                  {
                     // An empty OccurrenceDate leaves reppd unchanged and skips the date parsing
                     // entirely.
                     if (reader.IsEmptyElement)
                     {
                        break;
                     }
                     reader.Read();
                     string value = reader.Value;
                     // XmlConvert.ToDateTime reads the XML date format independent of culture and
                     // throws FormatException on text it cannot parse. For example,
                     // "2020-01-02T00:00:00Z" is read as a UTC value.
                     result.reppd = XmlConvert.ToDateTime(value,
                         XmlDateTimeSerializationMode.RoundtripKind);
                     break;
                  }
                  case "IsOccurrencePresent":
                  {
                     // An empty IsOccurrencePresent leaves both wrcox and raexm untouched.
                     if (reader.IsEmptyElement)
                     {
                        break;
                     }
                     reader.Read();
                     string value2 = reader.Value;
                     // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                     // surrounding whitespace ignored. A value such as "1" throws FormatException,
                     // and raexm is then never set.
                     result.wrcox = Convert.ToBoolean(value2);
                     // raexm becomes true only after wrcox has been parsed. A stored false can
                     // then be told apart from an element that never appeared.
                     result.raexm = true;
                     break;
                  }
                  default:
                     // Names other than the two above are handed on with the same jfynm object.
                     this.stringSerializer.sblzi(reader, result);
                     break;
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a qlrqy result. It looks for one of three state-definition child elements, reads it
   /// with the matching nested serializer and stores the object in shnac.
   /// </summary>
   internal class LocationStateDefinitionsSerializer : zfvls<qlrqy>
   {
      /// <summary>
      /// Null until a DeleteFromFolderStateDefinition element is met, because the constructor does
      /// not set it. It is reassigned on each such element.
      /// </summary>
      private StateDefinitionSerializer stateSerializer;
      /// <summary>
      /// Set only when a DeletedOccurrenceStateDefinition element is read, and null before that.
      /// </summary>
      private DeletedOccurrenceStateDefinitionSerializer deletedOccurrenceSerializer;
      /// <summary>
      /// Set only when a LocationBasedStateDefinition element is read, and null before that.
      /// </summary>
      private LocationBasedStateDefinitionSerializer locationBasedSerializer;

      public static LocationStateDefinitionsSerializer GetInstance(string clientVersion)
      {
         LocationStateDefinitionsSerializer instance = ldtsy.mchvn<LocationStateDefinitionsSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new LocationStateDefinitionsSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public LocationStateDefinitionsSerializer(string clientVersion)
         : base(clientVersion)
      {
      }

      /// <summary>
      /// All three cases write shnac, so if more than one definition element appears, the object
      /// from the last one read remains. Names outside the three cases are ignored.
      /// </summary>
      public override void sblzi(XmlReader reader, qlrqy result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               switch (localName)
               {
                  case "DeleteFromFolderStateDefinition":
                  {
                     // The element name is used as the version string for the lookup, so this
                     // nested reader is cached under "DeleteFromFolderStateDefinition" rather than
                     // under this instance's version.
                     this.stateSerializer = StateDefinitionSerializer.GetInstance("DeleteFromFolderStateDefinition");
                     // ReadSubtree needs the reader to be on an element. It gives vynbh a reader
                     // limited to this element and its descendants.
                     XmlReader xmlReader = reader.ReadSubtree();
                     result.shnac = this.stateSerializer.vynbh(xmlReader);
                     // fpeku is called with the outer reader and the element name once vynbh has
                     // consumed the subtree.
                     this.fpeku(reader, "DeleteFromFolderStateDefinition");
                     break;
                  }
                  case "DeletedOccurrenceStateDefinition":
                  {
                     // Cached under the element name, in the same way as the DeleteFromFolder
                     // case.
                     this.deletedOccurrenceSerializer = DeletedOccurrenceStateDefinitionSerializer.GetInstance("DeletedOccurrenceStateDefinition");
                     XmlReader xmlReader = reader.ReadSubtree();
                     // The object built from the deleted-occurrence definition replaces any
                     // earlier shnac value.
                     result.shnac = this.deletedOccurrenceSerializer.vynbh(xmlReader);
                     this.fpeku(reader, "DeletedOccurrenceStateDefinition");
                     break;
                  }
                  case "LocationBasedStateDefinition":
                  {
                     // Cached under the element name, in the same way as the other two definition
                     // cases.
                     this.locationBasedSerializer = LocationBasedStateDefinitionSerializer.GetInstance("LocationBasedStateDefinition");
                     XmlReader xmlReader = reader.ReadSubtree();
                     // The object built from the location-based definition replaces any earlier
                     // shnac value.
                     result.shnac = this.locationBasedSerializer.vynbh(xmlReader);
                     this.fpeku(reader, "LocationBasedStateDefinition");
                     break;
                  }
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a panjl result from ClientExtension, ActionId and ExtensionId elements. Any other local
   /// name is ignored.
   /// </summary>
   internal class ClientExtensionActionSerializer : zfvls<panjl>
   {
      /// <summary>
      /// Left null by the constructor and assigned each time a ClientExtension element is read.
      /// </summary>
      private vhoot clientExtensionSerializer;

      public static ClientExtensionActionSerializer GetInstance(string clientVersion)
      {
         ClientExtensionActionSerializer instance = ldtsy.mchvn<ClientExtensionActionSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ClientExtensionActionSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ClientExtensionActionSerializer(string clientVersion)
         : base(clientVersion)
      {
      }

      /// <summary>
      /// Builds the nested ClientExtension object from a subtree and takes the two ids as string
      /// content.
      /// </summary>
      public override void sblzi(XmlReader reader, panjl result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               switch (localName)
               {
                  case "ClientExtension":
                  {
                     // vhoot.ctcmi receives the element name as its argument, the same way the
                     // state-definition readers pass their element names.
                     this.clientExtensionSerializer = vhoot.ctcmi("ClientExtension");
                     XmlReader xmlReader = reader.ReadSubtree();
                     // vltzf receives whatever vynbh builds from the subtree. fpeku then runs
                     // against the outer reader with the element name.
                     result.vltzf = this.clientExtensionSerializer.vynbh(xmlReader);
                     this.fpeku(reader, "ClientExtension");
                     break;
                  }
                  case "ActionId":
                  {
                     // The raw text is kept in a local and turned into the adjjb value by
                     // uzjlb.qznnv.
                     string text = reader.ReadContentAsString();
                     result.adjjb = uzjlb.qznnv(text);
                     break;
                  }
                  case "ExtensionId":
                     // ExtensionId is stored exactly as the string content that was read, with no
                     // conversion.
                     result.mkmqu = reader.ReadContentAsString();
                     break;
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an srfqw result with two lists of String children, a user id and an EnabledOnly flag
   /// paired with a companion flag.
   /// </summary>
   internal class ExtensionSettingsSerializer : zfvls<srfqw>
   {
      public static ExtensionSettingsSerializer GetInstance(string clientVersion)
      {
         ExtensionSettingsSerializer instance = ldtsy.mchvn<ExtensionSettingsSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ExtensionSettingsSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ExtensionSettingsSerializer(string clientVersion)
         : base(clientVersion)
      {
      }

      /// <summary>
      /// The list cases run their own inner loop over a subtree reader driven by ugqqb. The scalar
      /// cases read element content directly.
      /// </summary>
      public override void sblzi(XmlReader reader, srfqw result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               switch (localName)
               {
                  case "UserEnabledExtensions":
                  {
                     // The subtree is limited to UserEnabledExtensions. The inner loop runs while
                     // ugqqb returns true for that subtree reader.
                     XmlReader xmlReader = reader.ReadSubtree();
                     // A new list is made on every UserEnabledExtensions element, so an element
                     // with no String children still produces an empty array rather than null.
                     List<string> list = new List<string>();
                     while (this.ugqqb(xmlReader))
                     {
                        // The node type test is made on the outer reader, while the name test is
                        // made on the subtree reader.
                        if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "String")
                        {
                           // Read moves onto the String element's child, and its Value is
                           // collected. For <String>abc</String> the list gains "abc".
                           xmlReader.Read();
                           string value = xmlReader.Value;
                           list.Add(value);
                        }
                        this.dspjo(xmlReader);
                     }
                     // Converts the list to an array. A second UserEnabledExtensions element would
                     // replace the first element's array.
                     result.kphxs = list.ToArray();
                     break;
                  }
                  case "UserDisabledExtensions":
                  {
                     // Same steps as the enabled list, reading from the UserDisabledExtensions
                     // subtree.
                     XmlReader xmlReader = reader.ReadSubtree();
                     List<string> list = new List<string>();
                     while (this.ugqqb(xmlReader))
                     {
                        if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "String")
                        {
                           xmlReader.Read();
                           string value2 = xmlReader.Value;
                           list.Add(value2);
                        }
                        this.dspjo(xmlReader);
                     }
                     // The disabled names are stored in brogx. This array is separate from the
                     // enabled array in kphxs.
                     result.brogx = list.ToArray();
                     break;
                  }
                  case "UserId":
                     // The user id is stored as read, with no trimming or checks.
                     result.loovy = reader.ReadContentAsString();
                     break;
                  case "EnabledOnly":
                     // ReadContentAsBoolean follows XML Schema rules, so "true" and "1" give true
                     // and "false" and "0" give false. quijb is set only after that parse
                     // succeeds.
                     result.adtir = reader.ReadContentAsBoolean();
                     result.quijb = true;
                     break;
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an itset result: a nested ConversationId object and a SyncState decoded from base64
   /// into bytes.
   /// </summary>
   internal class ConversationSyncStateSerializer : zfvls<itset>
   {
      /// <summary>
      /// Null until a ConversationId element is met. It is assigned on each such element.
      /// </summary>
      private pdglg conversationIdSerializer;

      public static ConversationSyncStateSerializer GetInstance(string clientVersion)
      {
         ConversationSyncStateSerializer instance = ldtsy.mchvn<ConversationSyncStateSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ConversationSyncStateSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ConversationSyncStateSerializer(string clientVersion)
         : base(clientVersion)
      {
      }

      /// <summary>
      /// ConversationId goes through a nested serializer on a subtree. SyncState is decoded from
      /// its text child. Other names are ignored.
      /// </summary>
      public override void sblzi(XmlReader reader, itset result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               switch (localName)
               {
                  case "ConversationId":
                  {
                     // pdglg.gkopz receives the element name, and the returned object reads the
                     // subtree through vynbh.
                     this.conversationIdSerializer = pdglg.gkopz("ConversationId");
                     XmlReader xmlReader = reader.ReadSubtree();
                     result.zktsv = this.conversationIdSerializer.vynbh(xmlReader);
                     this.fpeku(reader, "ConversationId");
                     break;
                  }
                  case "SyncState":
                     // An empty SyncState leaves wggnt unchanged, so it does not become an empty
                     // array.
                     if (!reader.IsEmptyElement)
                     {
                        reader.Read();
                        string value = reader.Value;
                        // Convert.FromBase64String throws FormatException on malformed text. For
                        // example, "AQID" decodes to the three bytes 1, 2, 3.
                        result.wggnt = Convert.FromBase64String(value);
                     }
                     break;
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an xfejp result: BaseShape through wqrsc.gwfkk, and AdditionalProperties as a list of
   /// ExtendedFieldURI objects. Other names are ignored.
   /// </summary>
   internal class ItemShapeSerializer : zfvls<xfejp>
   {
      /// <summary>
      /// Reassigned for every ExtendedFieldURI child met inside AdditionalProperties, and null
      /// before the first one.
      /// </summary>
      private dhndh extendedFieldSerializer;

      public static ItemShapeSerializer GetInstance(string clientVersion)
      {
         ItemShapeSerializer instance = ldtsy.mchvn<ItemShapeSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new ItemShapeSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public ItemShapeSerializer(string clientVersion)
         : base(clientVersion)
      {
      }

      /// <summary>
      /// Two element names are handled. Every other node only moves the loop forward.
      /// </summary>
      public override void sblzi(XmlReader reader, xfejp result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               string localName = reader.LocalName;
               switch (localName)
               {
                  case "BaseShape":
                  {
                     // An empty BaseShape leaves dovwp unchanged instead of passing an empty
                     // string to wqrsc.gwfkk.
                     if (reader.IsEmptyElement)
                     {
                        break;
                     }
                     reader.Read();
                     string value = reader.Value;
                     // The BaseShape text is converted by wqrsc.gwfkk before it is stored.
                     result.dovwp = wqrsc.gwfkk(value);
                     break;
                  }
                  case "AdditionalProperties":
                  {
                     // The inner loop runs over this subtree while ugqqb returns true, collecting
                     // one nhguo per matching child.
                     XmlReader xmlReader = reader.ReadSubtree();
                     List<nhguo> list = new List<nhguo>();
                     while (this.ugqqb(xmlReader))
                     {
                        // As in the extension lists, the node type is taken from the outer reader
                        // and the name from the subtree reader.
                        if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "ExtendedFieldURI")
                        {
                           this.extendedFieldSerializer = dhndh.wmrbn("ExtendedFieldURI");
                           // A second-level subtree scoped to the ExtendedFieldURI element is
                           // given to the nested serializer's vynbh.
                           XmlReader xmlReader2 = xmlReader.ReadSubtree();
                           list.Add(this.extendedFieldSerializer.vynbh(xmlReader2));
                           this.fpeku(reader, "ExtendedFieldURI");
                        }
                        this.dspjo(xmlReader);
                     }
                     // An AdditionalProperties element with no ExtendedFieldURI children yields an
                     // empty array, not null.
                     result.dgips = list.ToArray();
                     break;
                  }
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Derives from xirwb rather than zfvls and exposes DeserializeResult instead of overriding
   /// sblzi. The three rule readers below use it as their fallback.
   /// </summary>
   internal class RuleOperationResultSerializer : xirwb
   {
      public static RuleOperationResultSerializer GetInstance(string clientVersion)
      {
         RuleOperationResultSerializer instance = ldtsy.mchvn<RuleOperationResultSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new RuleOperationResultSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public RuleOperationResultSerializer(string clientVersion)
         : base(clientVersion)
      {
      }

      /// <summary>
      /// Drives the same qlyhz, dspjo, rvymr and kqgdt sequence as the other readers, but never
      /// looks at a node or writes to the isyap result.
      /// </summary>
      public void DeserializeResult(XmlReader reader, isyap result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a vniea result. RuleId text goes into vducd and every other element or attribute goes
   /// to the shared rule-result reader.
   /// </summary>
   internal class CreateInboxRuleResponseSerializer : zfvls<vniea>
   {
      /// <summary>
      /// Obtained in the constructor with a null version and shared with any other reader that asks
      /// for the same instance.
      /// </summary>
      private RuleOperationResultSerializer resultSerializer;

      public static CreateInboxRuleResponseSerializer GetInstance(string clientVersion)
      {
         CreateInboxRuleResponseSerializer instance = ldtsy.mchvn<CreateInboxRuleResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new CreateInboxRuleResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public CreateInboxRuleResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.resultSerializer = RuleOperationResultSerializer.GetInstance(null);
      }

      /// <summary>
      /// Because the fallback call passes a vniea where isyap is expected, vniea must convert to
      /// isyap.
      /// </summary>
      public override void sblzi(XmlReader reader, vniea result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               if (reader.LocalName == "RuleId")
               {
                  // An empty RuleId leaves vducd unchanged.
                  if (!reader.IsEmptyElement)
                  {
                     reader.Read();
                     // The chained assignment stores the text in vducd. The local copy is not read
                     // again.
                     string text = result.vducd = reader.Value;
                  }
               }
               else
               {
                  // Every name except RuleId is passed on together with the whole result object.
                  this.resultSerializer.DeserializeResult(reader, result);
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads a kulkz result. A Rule element is read through a nested bhuty serializer into cdemh,
   /// and other names go to the rule-result reader.
   /// </summary>
   internal class UpdateInboxRuleResponseSerializer : zfvls<kulkz>
   {
      private RuleOperationResultSerializer resultSerializer;
      /// <summary>
      /// Assigned from bhuty.faaqw each time a Rule element appears, and null before that.
      /// </summary>
      private bhuty ruleSerializer;

      public static UpdateInboxRuleResponseSerializer GetInstance(string clientVersion)
      {
         UpdateInboxRuleResponseSerializer instance = ldtsy.mchvn<UpdateInboxRuleResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new UpdateInboxRuleResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public UpdateInboxRuleResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.resultSerializer = RuleOperationResultSerializer.GetInstance(null);
      }

      /// <summary>
      /// The Rule subtree goes to bhuty's vynbh. Any other element or attribute is passed to
      /// DeserializeResult, so kulkz must convert to isyap.
      /// </summary>
      public override void sblzi(XmlReader reader, kulkz result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               if (reader.LocalName == "Rule")
               {
                  this.ruleSerializer = bhuty.faaqw("Rule");
                  XmlReader xmlReader = reader.ReadSubtree();
                  // A second Rule element would replace cdemh with the object read from the later
                  // one.
                  result.cdemh = this.ruleSerializer.vynbh(xmlReader);
                  this.fpeku(reader, "Rule");
               }
               else
               {
                  this.resultSerializer.DeserializeResult(reader, result);
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an nmekc result the same way as the kulkz reader, but stores the Rule object in denwl.
   /// </summary>
   internal class UpdateRuleOperationResultSerializer : zfvls<nmekc>
   {
      private RuleOperationResultSerializer resultSerializer;
      private bhuty ruleSerializer;

      public static UpdateRuleOperationResultSerializer GetInstance(string clientVersion)
      {
         UpdateRuleOperationResultSerializer instance = ldtsy.mchvn<UpdateRuleOperationResultSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new UpdateRuleOperationResultSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public UpdateRuleOperationResultSerializer(string clientVersion)
         : base(clientVersion)
      {
         this.resultSerializer = RuleOperationResultSerializer.GetInstance(null);
      }

      /// <summary>
      /// Only the target field differs from the kulkz reader. Rule is read into denwl, and
      /// everything else goes to DeserializeResult.
      /// </summary>
      public override void sblzi(XmlReader reader, nmekc result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
            {
               if (reader.LocalName == "Rule")
               {
                  this.ruleSerializer = bhuty.faaqw("Rule");
                  XmlReader xmlReader = reader.ReadSubtree();
                  // denwl keeps the object built from the last Rule element read.
                  result.denwl = this.ruleSerializer.vynbh(xmlReader);
                  this.fpeku(reader, "Rule");
               }
               else
               {
                  this.resultSerializer.DeserializeResult(reader, result);
               }
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }

   /// <summary>
   /// Reads an rlbjd result by handing each element node to an nfbfm serializer and storing what it
   /// returns in bqivd.
   /// </summary>
   internal class GetRulesResponseSerializer : zfvls<rlbjd>
   {
      private nfbfm rulesSerializer;

      public static GetRulesResponseSerializer GetInstance(string clientVersion)
      {
         GetRulesResponseSerializer instance = ldtsy.mchvn<GetRulesResponseSerializer>(clientVersion);
         if (instance == null)
         {
            instance = new GetRulesResponseSerializer(clientVersion);
            ldtsy.pqxye(instance);
         }
         return instance;
      }

      public GetRulesResponseSerializer(string clientVersion)
         : base(clientVersion)
      {
         // nfbfm.dnogd is called with null and its result is kept for every sblzi call on this
         // instance.
         this.rulesSerializer = nfbfm.dnogd(null);
      }

      /// <summary>
      /// Unlike the other readers, only Element nodes are handled. Attributes are passed over along
      /// with text and end tags.
      /// </summary>
      public override void sblzi(XmlReader reader, rlbjd result)
      {
         if (this.qlyhz(reader))
         {
            this.dspjo(reader);
         }
         do
         {
            if (reader.NodeType == XmlNodeType.Element)
            {
               // bqivd is overwritten on every element visited, so after the loop it holds the
               // value from the last element for which yxnto was called.
               result.bqivd = this.rulesSerializer.yxnto(reader);
            }
            if (this.rvymr)
            {
               this.dspjo(reader);
            }
         } while (this.kqgdt(reader));
      }
   }
}

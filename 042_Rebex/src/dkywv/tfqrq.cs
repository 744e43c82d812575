/*
 * Writes XML for many value types along one shared path. Each wrapper serializer may open its own
 * element, then passes its whole value to a ResponseMessagesSerializer, then closes that element.
 * ResponseMessagesSerializer may open its own element too, and when the value's sshsf is set it
 * hands sshsf to a hamki serializer for a ResponseMessages element in the messages namespace.
 * Every class gets instances through a GetInstance that looks up akrzm by namespaceUri + "/" +
 * elementName, and on a miss builds a new instance and hands it to akrzm.hibxv. Each wrapper's
 * constructor asks for its inner serializer with a null element name.
 */
using System.Xml;

namespace dkywv {
	/// <summary>
	/// Serializer for ybduk values, and the common inner step of every wrapper below. Each wrapper
	/// passes its own value type here, so each of those types must convert to ybduk for the calls
	/// to compile. Its own output is an optional element named by rarcx that wraps an optional
	/// ResponseMessages child.
	/// </summary>
	internal class ResponseMessagesSerializer : qphtp<ybduk> {

		/// <summary>
		/// Holds the hamki serializer for the ResponseMessages child. It stays null until tuqes
		/// meets a value whose sshsf is non-null, is replaced on each such call, and is read only
		/// inside the call that set it.
		/// </summary>
		private hamki messagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ResponseMessagesSerializer GetInstance( string elementName, string namespaceUri ) {
			// The lookup key joins the namespace and the element name with a slash: ("Items",
			// "urn:a") gives "urn:a/Items". A null elementName joins as an empty string, so the
			// wrappers' call with null and "urn:a" gives "urn:a/". The cast turns a null result
			// into a null reference and throws InvalidCastException if the stored object is some
			// other type.
			ResponseMessagesSerializer serializer = (ResponseMessagesSerializer)akrzm.anxlf<ResponseMessagesSerializer>( namespaceUri + "/" + elementName );
			// A null result means no instance was found under that key, so a new one is built. Any
			// non-null result is returned as it is.
			if( serializer == null ) {
				serializer = new ResponseMessagesSerializer( elementName, namespaceUri );
				// The new instance is handed to akrzm.hibxv before it is returned. The constructor
				// has already run by then, so the instance is complete when it is handed over.
				akrzm.hibxv( serializer );
			}
			// The caller gets either the instance found by the lookup or the one just built. In
			// both cases it is an instance of this exact class.
			return serializer;
		}

		/// <summary>
		/// Passes both arguments to the qphtp base and sets nothing of its own. messagesSerializer
		/// is filled only later, in tuqes.
		/// </summary>
		public ResponseMessagesSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, ybduk value ) {
			// When rarcx is set, the output is wrapped in an element with local name rarcx,
			// namespace qyuod and the prefix that yuyiy.cyjca returns for qyuod. When rarcx is
			// null, no wrapper is written and any child goes straight into the writer's current
			// element.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// With sshsf null, nothing is written inside. The result is then an empty rarcx
			// element, or no output at all if rarcx is also null.
			if( value.sshsf != null ) {
				// Looks up the child serializer on every call instead of keeping it from an
				// earlier call. The element name and the namespace URI are fixed literals, so the
				// child is always ResponseMessages in the messages namespace, whatever qyuod is.
				messagesSerializer = hamki.teuet( "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				// The child goes out after the start tag from the rarcx check and before the end
				// tag, so it ends up nested inside the wrapper element when one was opened.
				messagesSerializer.tuqes( writer, value.sshsf );
			}

			// Uses the same test as the opening branch, so WriteEndElement runs only when
			// WriteStartElement ran, and the start and end tags stay balanced. If the child
			// serializer throws, this line is skipped and the element is left open.
			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for teouh values. It only adds an optional element around
	/// ResponseMessagesSerializer output, which shows that teouh converts to ybduk.
	/// </summary>
	internal class EnvelopeSerializer : qphtp<teouh> {

		/// <summary>
		/// The inner serializer, fetched once in the constructor and reused by every tuqes call on
		/// this instance.
		/// </summary>
		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static EnvelopeSerializer GetInstance( string elementName, string namespaceUri ) {
			// Key example: GetInstance("Envelope", "urn:a") looks up "urn:a/Envelope". A hit is
			// cast to EnvelopeSerializer and returned without running the constructor again.
			EnvelopeSerializer serializer = (EnvelopeSerializer)akrzm.anxlf<EnvelopeSerializer>( namespaceUri + "/" + elementName );
			// On a miss, building the instance also runs the constructor's own GetInstance call
			// for the inner serializer, so one lookup may lead to two akrzm registrations.
			if( serializer == null ) {
				serializer = new EnvelopeSerializer( elementName, namespaceUri );
				// The new instance is handed to akrzm.hibxv only after its constructor, and so its
				// inner serializer, has finished.
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// The inner serializer is requested with element name null and this instance's namespace.
		/// Envelope instances built with the same namespaceUri therefore share one lookup key for
		/// it, namespaceUri + "/".
		/// </summary>
		public EnvelopeSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, teouh value ) {
			// The outer element is optional. With rarcx null, the ResponseMessagesSerializer
			// output is written directly at the writer's current position.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// The teouh value is passed unchanged. Whether anything is nested inside depends on
			// that value's sshsf, which the inner serializer checks.
			responseMessagesSerializer.tuqes( writer, value );

			// Closes only the element opened above, because both tests read the same rarcx field.
			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for iydmd values. It uses the same wrap-and-delegate shape as EnvelopeSerializer,
	/// with an optional rarcx element around the inner output.
	/// </summary>
	internal class FaultSerializer : qphtp<iydmd> {

		/// <summary>
		/// Inner serializer set once by the constructor. tuqes fails with a NullReferenceException
		/// if the lookup and the build ever left it null.
		/// </summary>
		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static FaultSerializer GetInstance( string elementName, string namespaceUri ) {
			// Looks up namespaceUri + "/" + elementName, for example "urn:a/Fault", before
			// building anything new.
			FaultSerializer serializer = (FaultSerializer)akrzm.anxlf<FaultSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new FaultSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Fetches the shared inner serializer with a null element name, so it looks up the key
		/// namespaceUri + "/".
		/// </summary>
		public FaultSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, iydmd value ) {
			// Opens the wrapper element only for a non-null rarcx, using the prefix that
			// yuyiy.cyjca gives for qyuod.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Hands the iydmd value to the inner serializer as a ybduk. Its sshsf decides whether
			// a ResponseMessages child appears.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for zucxm values. It writes an optional element named rarcx and delegates
	/// everything inside it.
	/// </summary>
	internal class NonEmptyArrayOfRecipientsSerializer : qphtp<zucxm> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static NonEmptyArrayOfRecipientsSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example key: elementName "Recipients" in namespace "urn:a" looks up
			// "urn:a/Recipients". A null elementName would look up "urn:a/".
			NonEmptyArrayOfRecipientsSerializer serializer = (NonEmptyArrayOfRecipientsSerializer)akrzm.anxlf<NonEmptyArrayOfRecipientsSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new NonEmptyArrayOfRecipientsSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Each construction runs a ResponseMessagesSerializer lookup for the same namespaceUri.
		/// </summary>
		public NonEmptyArrayOfRecipientsSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, zucxm value ) {
			// When rarcx is null, this serializer adds no markup of its own.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the zucxm value. This call must come between the start and end tags so the
			// content nests correctly.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for favdy values that delegates to the shared inner serializer.
	/// </summary>
	internal class ArrayOfDateTimeTransitionSerializer : qphtp<favdy> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfDateTimeTransitionSerializer GetInstance( string elementName, string namespaceUri ) {
			// A cache hit returns right away, so the constructor and its inner lookup run only on
			// a miss.
			ArrayOfDateTimeTransitionSerializer serializer = (ArrayOfDateTimeTransitionSerializer)akrzm.anxlf<ArrayOfDateTimeTransitionSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfDateTimeTransitionSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Passes both names to the base class and keeps the inner serializer for later tuqes
		/// calls.
		/// </summary>
		public ArrayOfDateTimeTransitionSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, favdy value ) {
			// The wrapper element and its prefix come from rarcx and qyuod, which the base class
			// holds.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// The favdy value must convert to ybduk. The inner call writes the optional
			// ResponseMessages child.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for mtlkd values, with the same optional outer element and delegation.
	/// </summary>
	internal class SubscriptionSerializer : qphtp<mtlkd> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static SubscriptionSerializer GetInstance( string elementName, string namespaceUri ) {
			// Keys are case sensitive concatenations, so "urn:a/Sub" and "urn:a/sub" are different
			// lookups.
			SubscriptionSerializer serializer = (SubscriptionSerializer)akrzm.anxlf<SubscriptionSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new SubscriptionSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// The inner serializer's lookup ignores elementName and uses only namespaceUri.
		/// </summary>
		public SubscriptionSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, mtlkd value ) {
			// A null rarcx means no element is opened, and the check below then skips closing.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Passes the mtlkd value through as it is.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for sugej values.
	/// </summary>
	internal class AvailabilitySerializer : qphtp<sugej> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static AvailabilitySerializer GetInstance( string elementName, string namespaceUri ) {
			// Looks up namespaceUri + "/" + elementName. With an empty namespace and "Avail", the
			// key is "/Avail".
			AvailabilitySerializer serializer = (AvailabilitySerializer)akrzm.anxlf<AvailabilitySerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new AvailabilitySerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// The constructor's inner lookup uses the key namespaceUri + "/" and may return an
		/// instance that is already registered.
		/// </summary>
		public AvailabilitySerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, sugej value ) {
			// Opens the outer element only when a local name is present.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Writes the sugej value through ResponseMessagesSerializer, which nests at most one
			// ResponseMessages child.
			responseMessagesSerializer.tuqes( writer, value );

			// Balances the optional start tag opened above.
			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for rxntx values, using the same outer element and delegation pattern.
	/// </summary>
	internal class ArrayOfRoomSerializer : qphtp<rxntx> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfRoomSerializer GetInstance( string elementName, string namespaceUri ) {
			// A miss builds and hands over a new ArrayOfRoomSerializer. A hit of a different type
			// makes the cast throw.
			ArrayOfRoomSerializer serializer = (ArrayOfRoomSerializer)akrzm.anxlf<ArrayOfRoomSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfRoomSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Stores the inner serializer, so tuqes needs no lookup of its own.
		/// </summary>
		public ArrayOfRoomSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, rxntx value ) {
			// Same rarcx test as at the end of tuqes, so the tags pair up.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the rxntx value. Output appears only if rarcx or the value's sshsf is set.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for apjxq values.
	/// </summary>
	internal class ArrayOfRoomListSerializer : qphtp<apjxq> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfRoomListSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example: ("RoomLists", "urn:a") looks up "urn:a/RoomLists".
			ArrayOfRoomListSerializer serializer = (ArrayOfRoomListSerializer)akrzm.anxlf<ArrayOfRoomListSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfRoomListSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner serializer lookup with a null element name, giving the key namespaceUri + "/".
		/// </summary>
		public ArrayOfRoomListSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, apjxq value ) {
			// The optional outer element uses the qyuod namespace.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Hands over the apjxq value as a ybduk.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for qzqhx values.
	/// </summary>
	internal class ArrayOfAttendeesAvailabilitySerializer : qphtp<qzqhx> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfAttendeesAvailabilitySerializer GetInstance( string elementName, string namespaceUri ) {
			// Builds a new instance only when the keyed lookup returns null.
			ArrayOfAttendeesAvailabilitySerializer serializer = (ArrayOfAttendeesAvailabilitySerializer)akrzm.anxlf<ArrayOfAttendeesAvailabilitySerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfAttendeesAvailabilitySerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Sets the one field this class adds. The base constructor gets the names.
		/// </summary>
		public ArrayOfAttendeesAvailabilitySerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, qzqhx value ) {
			// With rarcx null, the inner content goes into whatever element the writer currently
			// has open.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the qzqhx value to write the optional ResponseMessages child.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for svzfk values.
	/// </summary>
	internal class ArrayOfAttendeeAvailabilitySerializer : qphtp<svzfk> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfAttendeeAvailabilitySerializer GetInstance( string elementName, string namespaceUri ) {
			// Key example with a null namespace: (“X”, null) joins to "/X", because a null string
			// joins as empty.
			ArrayOfAttendeeAvailabilitySerializer serializer = (ArrayOfAttendeeAvailabilitySerializer)akrzm.anxlf<ArrayOfAttendeeAvailabilitySerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfAttendeeAvailabilitySerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Constructing this class also triggers an inner ResponseMessagesSerializer lookup.
		/// </summary>
		public ArrayOfAttendeeAvailabilitySerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, svzfk value ) {
			// Start tag written only when rarcx is non-null.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// The svzfk value passes through without change.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for jetxd values.
	/// </summary>
	internal class ArrayOfAttendeeConflictDataSerializer : qphtp<jetxd> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfAttendeeConflictDataSerializer GetInstance( string elementName, string namespaceUri ) {
			// Lookup by namespace, slash and element name, then a cast to this class.
			ArrayOfAttendeeConflictDataSerializer serializer = (ArrayOfAttendeeConflictDataSerializer)akrzm.anxlf<ArrayOfAttendeeConflictDataSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfAttendeeConflictDataSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner serializer resolved once per instance.
		/// </summary>
		public ArrayOfAttendeeConflictDataSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, jetxd value ) {
			// Optional element around the delegated output.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the jetxd value. Its sshsf decides whether a child is written.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for tdpxq values.
	/// </summary>
	internal class ArrayOfCalendarViewSerializer : qphtp<tdpxq> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfCalendarViewSerializer GetInstance( string elementName, string namespaceUri ) {
			// A hit returns the found object without building a new one.
			ArrayOfCalendarViewSerializer serializer = (ArrayOfCalendarViewSerializer)akrzm.anxlf<ArrayOfCalendarViewSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfCalendarViewSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Fetches the inner serializer for the same namespaceUri.
		/// </summary>
		public ArrayOfCalendarViewSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, tdpxq value ) {
			// Outer element opened only for a non-null rarcx.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Writes the tdpxq content through the inner serializer.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for emnoa values.
	/// </summary>
	internal class ArrayOfSettingSerializer : qphtp<emnoa> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfSettingSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example: ("Settings", "urn:a") looks up "urn:a/Settings".
			ArrayOfSettingSerializer serializer = (ArrayOfSettingSerializer)akrzm.anxlf<ArrayOfSettingSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfSettingSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Keeps the inner ResponseMessagesSerializer for all later tuqes calls.
		/// </summary>
		public ArrayOfSettingSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, emnoa value ) {
			// The same rarcx test guards both the start and the end tag.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Passes the emnoa value along as a ybduk.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for ozqjg values.
	/// </summary>
	internal class GetCalendarFolderSerializer : qphtp<ozqjg> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static GetCalendarFolderSerializer GetInstance( string elementName, string namespaceUri ) {
			// Builds and hands over a new instance on a null lookup result.
			GetCalendarFolderSerializer serializer = (GetCalendarFolderSerializer)akrzm.anxlf<GetCalendarFolderSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new GetCalendarFolderSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner lookup uses the key namespaceUri + "/".
		/// </summary>
		public GetCalendarFolderSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, ozqjg value ) {
			// No outer element when rarcx is null.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the ozqjg value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for zuqsy values.
	/// </summary>
	internal class GetCalendarFolderResponseSerializer : qphtp<zuqsy> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static GetCalendarFolderResponseSerializer GetInstance( string elementName, string namespaceUri ) {
			// Looks up the instance under namespaceUri + "/" + elementName.
			GetCalendarFolderResponseSerializer serializer = (GetCalendarFolderResponseSerializer)akrzm.anxlf<GetCalendarFolderResponseSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new GetCalendarFolderResponseSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Stores the inner serializer found for this namespace.
		/// </summary>
		public GetCalendarFolderResponseSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, zuqsy value ) {
			// Opens the wrapper element with the prefix from yuyiy.cyjca(qyuod).
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Hands over the zuqsy value. The ResponseMessages child appears only if its sshsf is
			// non-null.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for ympgt values.
	/// </summary>
	internal class ArrayOfCalendarItemSerializer : qphtp<ympgt> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfCalendarItemSerializer GetInstance( string elementName, string namespaceUri ) {
			// A null elementName gives the key namespaceUri + "/" here as well.
			ArrayOfCalendarItemSerializer serializer = (ArrayOfCalendarItemSerializer)akrzm.anxlf<ArrayOfCalendarItemSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfCalendarItemSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Resolves the inner serializer at construction time.
		/// </summary>
		public ArrayOfCalendarItemSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, ympgt value ) {
			// Start tag only when rarcx is present.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the ympgt value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for okdoy values.
	/// </summary>
	internal class ArrayOfSuggestedDaySerializer : qphtp<okdoy> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfSuggestedDaySerializer GetInstance( string elementName, string namespaceUri ) {
			// Cache lookup first, so repeated calls with the same key do not rebuild a found
			// instance.
			ArrayOfSuggestedDaySerializer serializer = (ArrayOfSuggestedDaySerializer)akrzm.anxlf<ArrayOfSuggestedDaySerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfSuggestedDaySerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner serializer obtained with a null element name.
		/// </summary>
		public ArrayOfSuggestedDaySerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, okdoy value ) {
			// Optional outer element.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the okdoy value as a ybduk.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for fmhyp values.
	/// </summary>
	internal class ArrayOfSuggestionSerializer : qphtp<fmhyp> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfSuggestionSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example: ("Suggestions", "urn:a") looks up "urn:a/Suggestions".
			ArrayOfSuggestionSerializer serializer = (ArrayOfSuggestionSerializer)akrzm.anxlf<ArrayOfSuggestionSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfSuggestionSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Fetches the inner serializer once per instance.
		/// </summary>
		public ArrayOfSuggestionSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, fmhyp value ) {
			// Guarded start tag, paired with the guarded end tag below.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Passes the fmhyp value through.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for jjuaj values.
	/// </summary>
	internal class ArrayOfSuggestionDayResultSerializer : qphtp<jjuaj> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfSuggestionDayResultSerializer GetInstance( string elementName, string namespaceUri ) {
			// Builds a new instance only if the lookup returned null.
			ArrayOfSuggestionDayResultSerializer serializer = (ArrayOfSuggestionDayResultSerializer)akrzm.anxlf<ArrayOfSuggestionDayResultSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfSuggestionDayResultSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner lookup key is namespaceUri + "/".
		/// </summary>
		public ArrayOfSuggestionDayResultSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, jjuaj value ) {
			// Opens the element when rarcx is non-null.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the jjuaj value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for dhcqr values.
	/// </summary>
	internal class EmailAddressSerializer : qphtp<dhcqr> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static EmailAddressSerializer GetInstance( string elementName, string namespaceUri ) {
			// Lookup under namespaceUri + "/" + elementName, cast to this class.
			EmailAddressSerializer serializer = (EmailAddressSerializer)akrzm.anxlf<EmailAddressSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new EmailAddressSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Stores the inner serializer for later writes.
		/// </summary>
		public EmailAddressSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, dhcqr value ) {
			// No wrapper markup when rarcx is null.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Writes the dhcqr value through the inner serializer.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for xmwow values.
	/// </summary>
	internal class UserConfigurationSerializer : qphtp<xmwow> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static UserConfigurationSerializer GetInstance( string elementName, string namespaceUri ) {
			// A hit skips construction, and with it the inner lookup.
			UserConfigurationSerializer serializer = (UserConfigurationSerializer)akrzm.anxlf<UserConfigurationSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new UserConfigurationSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner serializer resolved with a null element name.
		/// </summary>
		public UserConfigurationSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, xmwow value ) {
			// Optional start tag in namespace qyuod.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the xmwow value as a ybduk.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for ndntn values.
	/// </summary>
	internal class UserConfigurationPropertiesSerializer : qphtp<ndntn> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static UserConfigurationPropertiesSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example: ("Props", "urn:a") looks up "urn:a/Props".
			UserConfigurationPropertiesSerializer serializer = (UserConfigurationPropertiesSerializer)akrzm.anxlf<UserConfigurationPropertiesSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new UserConfigurationPropertiesSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Keeps the inner serializer obtained for this namespace.
		/// </summary>
		public UserConfigurationPropertiesSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, ndntn value ) {
			// Start tag only for a non-null rarcx.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the ndntn value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for tfmow values.
	/// </summary>
	internal class DocumentationSettingSerializer : qphtp<tfmow> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static DocumentationSettingSerializer GetInstance( string elementName, string namespaceUri ) {
			// Builds and hands over a new instance on a miss.
			DocumentationSettingSerializer serializer = (DocumentationSettingSerializer)akrzm.anxlf<DocumentationSettingSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new DocumentationSettingSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner lookup uses namespaceUri + "/".
		/// </summary>
		public DocumentationSettingSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, tfmow value ) {
			// Optional outer element.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Passes the tfmow value through.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for bbzgp values.
	/// </summary>
	internal class SettingValueMappingSerializer : qphtp<bbzgp> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static SettingValueMappingSerializer GetInstance( string elementName, string namespaceUri ) {
			// Looks up the key namespaceUri + "/" + elementName.
			SettingValueMappingSerializer serializer = (SettingValueMappingSerializer)akrzm.anxlf<SettingValueMappingSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new SettingValueMappingSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Resolves the inner serializer once.
		/// </summary>
		public SettingValueMappingSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, bbzgp value ) {
			// Opens the element only when rarcx is set.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the bbzgp value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for ryaop values.
	/// </summary>
	internal class RouteSettingSerializer : qphtp<ryaop> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static RouteSettingSerializer GetInstance( string elementName, string namespaceUri ) {
			// A found instance is returned without being rebuilt.
			RouteSettingSerializer serializer = (RouteSettingSerializer)akrzm.anxlf<RouteSettingSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new RouteSettingSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner serializer fetched with a null element name.
		/// </summary>
		public RouteSettingSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, ryaop value ) {
			// Guarded start tag.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the ryaop value as a ybduk.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for bzfwj values.
	/// </summary>
	internal class BeaconSettingSerializer : qphtp<bzfwj> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static BeaconSettingSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example: ("Beacon", "urn:a") looks up "urn:a/Beacon".
			BeaconSettingSerializer serializer = (BeaconSettingSerializer)akrzm.anxlf<BeaconSettingSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new BeaconSettingSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Stores the inner serializer for this namespace.
		/// </summary>
		public BeaconSettingSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, bzfwj value ) {
			// No wrapper when rarcx is null.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the bzfwj value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for bqzzx values.
	/// </summary>
	internal class ArrayOfBeaconExceptionSerializer : qphtp<bqzzx> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfBeaconExceptionSerializer GetInstance( string elementName, string namespaceUri ) {
			// Builds a new instance only on a null lookup result.
			ArrayOfBeaconExceptionSerializer serializer = (ArrayOfBeaconExceptionSerializer)akrzm.anxlf<ArrayOfBeaconExceptionSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfBeaconExceptionSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner lookup key is namespaceUri + "/".
		/// </summary>
		public ArrayOfBeaconExceptionSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, bqzzx value ) {
			// Optional outer element.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Passes the bqzzx value through.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for lfelw values.
	/// </summary>
	internal class ContactSerializer : qphtp<lfelw> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ContactSerializer GetInstance( string elementName, string namespaceUri ) {
			// Looks up the instance under namespaceUri + "/" + elementName.
			ContactSerializer serializer = (ContactSerializer)akrzm.anxlf<ContactSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ContactSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Resolves the inner serializer at construction time.
		/// </summary>
		public ContactSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, lfelw value ) {
			// Start tag only when rarcx is present.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the lfelw value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for crmlh values.
	/// </summary>
	internal class ArrayOfSearchFolderSerializer : qphtp<crmlh> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfSearchFolderSerializer GetInstance( string elementName, string namespaceUri ) {
			// A hit returns the found object, cast to this class.
			ArrayOfSearchFolderSerializer serializer = (ArrayOfSearchFolderSerializer)akrzm.anxlf<ArrayOfSearchFolderSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfSearchFolderSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner serializer obtained with a null element name.
		/// </summary>
		public ArrayOfSearchFolderSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, crmlh value ) {
			// Guarded start tag, paired with the end tag below.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the crmlh value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for omvij values.
	/// </summary>
	internal class ArrayOfAttachmentSerializer : qphtp<omvij> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfAttachmentSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example: ("Attachments", "urn:a") looks up "urn:a/Attachments".
			ArrayOfAttachmentSerializer serializer = (ArrayOfAttachmentSerializer)akrzm.anxlf<ArrayOfAttachmentSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfAttachmentSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Keeps the inner serializer for later tuqes calls.
		/// </summary>
		public ArrayOfAttachmentSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, omvij value ) {
			// Optional outer element.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the omvij value as a ybduk.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for triva values.
	/// </summary>
	internal class ConversationResponseSerializer : qphtp<triva> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ConversationResponseSerializer GetInstance( string elementName, string namespaceUri ) {
			// Builds and hands over a new instance on a miss.
			ConversationResponseSerializer serializer = (ConversationResponseSerializer)akrzm.anxlf<ConversationResponseSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ConversationResponseSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner lookup uses namespaceUri + "/".
		/// </summary>
		public ConversationResponseSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, triva value ) {
			// Opens the element when rarcx is non-null.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the triva value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for qsfqy values.
	/// </summary>
	internal class ConversationSerializer : qphtp<qsfqy> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ConversationSerializer GetInstance( string elementName, string namespaceUri ) {
			// Lookup under namespaceUri + "/" + elementName.
			ConversationSerializer serializer = (ConversationSerializer)akrzm.anxlf<ConversationSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ConversationSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Resolves the inner serializer once per instance.
		/// </summary>
		public ConversationSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, qsfqy value ) {
			// No wrapper markup when rarcx is null.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Passes the qsfqy value through.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for gcpvp values.
	/// </summary>
	internal class ArrayOfMessageTraceDetailSerializer : qphtp<gcpvp> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfMessageTraceDetailSerializer GetInstance( string elementName, string namespaceUri ) {
			// A found instance is returned without running the constructor.
			ArrayOfMessageTraceDetailSerializer serializer = (ArrayOfMessageTraceDetailSerializer)akrzm.anxlf<ArrayOfMessageTraceDetailSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfMessageTraceDetailSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner serializer fetched with a null element name.
		/// </summary>
		public ArrayOfMessageTraceDetailSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, gcpvp value ) {
			// Guarded start tag.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the gcpvp value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for kdfph values.
	/// </summary>
	internal class FolderChangeSerializer : qphtp<kdfph> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static FolderChangeSerializer GetInstance( string elementName, string namespaceUri ) {
			// Example: ("Change", "urn:a") looks up "urn:a/Change".
			FolderChangeSerializer serializer = (FolderChangeSerializer)akrzm.anxlf<FolderChangeSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new FolderChangeSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Stores the inner serializer for this namespace.
		/// </summary>
		public FolderChangeSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, kdfph value ) {
			// Optional outer element.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the kdfph value as a ybduk.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for oxmlc values.
	/// </summary>
	internal class ArrayOfNewSubscriptionSerializer : qphtp<oxmlc> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static ArrayOfNewSubscriptionSerializer GetInstance( string elementName, string namespaceUri ) {
			// Builds a new instance only on a null lookup result.
			ArrayOfNewSubscriptionSerializer serializer = (ArrayOfNewSubscriptionSerializer)akrzm.anxlf<ArrayOfNewSubscriptionSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new ArrayOfNewSubscriptionSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Inner lookup key is namespaceUri + "/".
		/// </summary>
		public ArrayOfNewSubscriptionSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, oxmlc value ) {
			// Opens the element only for a non-null rarcx.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the oxmlc value.
			responseMessagesSerializer.tuqes( writer, value );

			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
	/// <summary>
	/// Serializer for pwvrt values, the last of the wrappers that delegate to
	/// ResponseMessagesSerializer.
	/// </summary>
	internal class OutlookTaskSerializer : qphtp<pwvrt> {

		private ResponseMessagesSerializer responseMessagesSerializer;

		// constructors -------------------------------------------------------------------------

		public static OutlookTaskSerializer GetInstance( string elementName, string namespaceUri ) {
			// Looks up namespaceUri + "/" + elementName and builds a new instance on a miss.
			OutlookTaskSerializer serializer = (OutlookTaskSerializer)akrzm.anxlf<OutlookTaskSerializer>( namespaceUri + "/" + elementName );
			if( serializer == null ) {
				serializer = new OutlookTaskSerializer( elementName, namespaceUri );
				akrzm.hibxv( serializer );
			}
			return serializer;
		}

		/// <summary>
		/// Resolves the inner serializer with a null element name, giving the key namespaceUri +
		/// "/".
		/// </summary>
		public OutlookTaskSerializer( string elementName, string namespaceUri ) : base( elementName, namespaceUri ) {
			responseMessagesSerializer = ResponseMessagesSerializer.GetInstance( null, namespaceUri );
		}

		// serialization ------------------------------------------------------------------------

		public override void tuqes( XmlWriter writer, pwvrt value ) {
			// Guarded start tag, paired with the guarded end tag below.
			if( rarcx != null )
				writer.WriteStartElement( yuyiy.cyjca( qyuod ), rarcx, qyuod );

			// Delegates the pwvrt value. Its sshsf decides whether a ResponseMessages child is
			// written.
			responseMessagesSerializer.tuqes( writer, value );

			// Closes only an element this call opened, because both tests read rarcx.
			if( rarcx != null )
				writer.WriteEndElement();
		}
	}
	
}

using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Exchange
{
	#region SyncFolderHierarchyPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="SyncFolderHierarchyPH"/>.
	/// </summary>
	internal class SyncFolderHierarchyPHXmlWriter : Writer<SyncFolderHierarchyPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private FolderShapeXmlWriter _folderShapeWriter;
		private TargetFolderIdXmlWriter _syncFolderIdWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="SyncFolderHierarchyPHXmlWriter"/> class.
		/// </summary>
		public SyncFolderHierarchyPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The nested writer gets a null element name, so it opens no element of its own.
			// Whatever it writes goes straight into the element this writer has open, which is why
			// WriteObject calls it before any child element.
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new SyncFolderHierarchyPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key combines namespace and element name, so one type can have several
			// cached writers, one for each element it is written as. A null elementName still
			// produces a key, ending in "/"; that writer emits no wrapper element.
			var key = xmlNamespace + "/" + elementName;
			// Lookup and add are two separate steps. Two callers that miss at the same time can
			// each build a writer, and either one may end up cached. The writers are built from
			// the same two arguments.
			var instance = CacheHelper.GetFromCache<SyncFolderHierarchyPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new SyncFolderHierarchyPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, SyncFolderHierarchyPH value)
		{
			// When ElementName is null, no wrapper element is opened or closed, and the children
			// go into whatever element the caller has open. The start and end checks must stay
			// paired. Otherwise the writer's element nesting comes out unbalanced.
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// This must run first, while the element has no child content yet. Anything written
			// here that must precede children would fail or be misplaced if a child element came
			// before it.
			_simpleTypesWriter.WriteObject(writer, value);

			// A null FolderShape writes nothing, so the element is left out rather than written
			// empty.
			if (value.FolderShape != null)
			{
				// The field is reassigned just before every use, so its earlier value never
				// matters. It only holds the writer last fetched from the cache.
				_folderShapeWriter = Rebex.Exchange.FolderShapeXmlWriter.GetInstance("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_folderShapeWriter.WriteObject(writer, value.FolderShape);
			}

			// The child elements follow a fixed order: simple types, FolderShape, SyncFolderId,
			// then SyncState. Changing the order changes the document the server receives.
			if (value.SyncFolderId != null)
			{
				_syncFolderIdWriter = Rebex.Exchange.TargetFolderIdXmlWriter.GetInstance("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_syncFolderIdWriter.WriteObject(writer, value.SyncFolderId);
			}

			// Unlike the objects above, SyncState is passed on with no null check. What happens
			// for a null value is left to ValueWriter.
			ValueWriter.Write(writer, value.SyncState, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetStreamingEventsPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetStreamingEventsPH"/>.
	/// </summary>
	internal class GetStreamingEventsPHXmlWriter : Writer<GetStreamingEventsPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetStreamingEventsPHXmlWriter"/> class.
		/// </summary>
		public GetStreamingEventsPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetStreamingEventsPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetStreamingEventsPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetStreamingEventsPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetStreamingEventsPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Simple types are written before the SubscriptionIds wrapper, so they stay ahead of
			// any child element.
			_simpleTypesWriter.WriteObject(writer, value);

			// A null list leaves out the SubscriptionIds wrapper entirely. An empty list still
			// writes an empty SubscriptionIds element.
			if (value.SubscriptionIds != null)
			{
				// The wrapper uses the fixed "m" prefix and the messages namespace. Each item
				// inside it uses the types namespace instead.
				writer.WriteStartElement("m", "SubscriptionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var subscriptionId in value.SubscriptionIds)
				{
					// Items are written in enumeration order, and duplicates are written as many
					// times as they occur.
					ValueWriter.Write(writer, subscriptionId, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/types", ValueConverterFactory.Instance);
				}
				writer.WriteEndElement();
			}

			// ConnectionTimeout comes after the SubscriptionIds list and is written whether or not
			// the list is present.
			ValueWriter.Write(writer, value.ConnectionTimeout, "ConnectionTimeout", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetEventsPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetEventsPH"/>.
	/// </summary>
	internal class GetEventsPHXmlWriter : Writer<GetEventsPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetEventsPHXmlWriter"/> class.
		/// </summary>
		public GetEventsPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetEventsPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetEventsPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetEventsPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetEventsPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// SubscriptionId comes before Watermark, and both are written with no null check on
			// this side.
			ValueWriter.Write(writer, value.SubscriptionId, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			ValueWriter.Write(writer, value.Watermark, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region UnsubscribePH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="UnsubscribePH"/>.
	/// </summary>
	internal class UnsubscribePHXmlWriter : Writer<UnsubscribePH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="UnsubscribePHXmlWriter"/> class.
		/// </summary>
		public UnsubscribePHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new UnsubscribePHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<UnsubscribePHXmlWriter>(key);
			if (instance == null)
			{
				instance = new UnsubscribePHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, UnsubscribePH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// This is the only child element, and it is written with no null check.
			ValueWriter.Write(writer, value.SubscriptionId, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region SubscribePH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="SubscribePH"/>.
	/// </summary>
	internal class SubscribePHXmlWriter : Writer<SubscribePH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private PushSubscriptionRequestXmlWriter _pushSubscriptionRequestWriter;
		private PullSubscriptionRequestXmlWriter _pullSubscriptionRequestWriter;
		private StreamingSubscriptionRequestXmlWriter _streamingSubscriptionRequestWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="SubscribePHXmlWriter"/> class.
		/// </summary>
		public SubscribePHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new SubscribePHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<SubscribePHXmlWriter>(key);
			if (instance == null)
			{
				instance = new SubscribePHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, SubscribePH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// When SubscriptionRequest is null, the element is written with simple types only.
			if (value.SubscriptionRequest != null)
			{
				// The match is on the exact runtime type, not on assignability. An instance of a
				// subclass of any of the three request types matches none of these checks and
				// writes nothing. The checks are separate ifs, but one exact type can match at
				// most one of them.
				if (value.SubscriptionRequest.GetType() == typeof(PushSubscriptionRequest))
				{
					// The element name written here is chosen by the runtime type. It is not taken
					// from the property name.
					_pushSubscriptionRequestWriter = Rebex.Exchange.PushSubscriptionRequestXmlWriter.GetInstance("PushSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
					_pushSubscriptionRequestWriter.WriteObject(writer, (PushSubscriptionRequest)value.SubscriptionRequest);
				}

				if (value.SubscriptionRequest.GetType() == typeof(PullSubscriptionRequest))
				{
					_pullSubscriptionRequestWriter = Rebex.Exchange.PullSubscriptionRequestXmlWriter.GetInstance("PullSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
					_pullSubscriptionRequestWriter.WriteObject(writer, (PullSubscriptionRequest)value.SubscriptionRequest);
				}

				// If the type matches none of the three, the request is dropped without any error.
				if (value.SubscriptionRequest.GetType() == typeof(StreamingSubscriptionRequest))
				{
					_streamingSubscriptionRequestWriter = Rebex.Exchange.StreamingSubscriptionRequestXmlWriter.GetInstance("StreamingSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
					_streamingSubscriptionRequestWriter.WriteObject(writer, (StreamingSubscriptionRequest)value.SubscriptionRequest);
				}
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region CreateManagedFolderPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="CreateManagedFolderPH"/>.
	/// </summary>
	internal class CreateManagedFolderPHXmlWriter : Writer<CreateManagedFolderPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private MailboxXmlWriter _mailboxWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateManagedFolderPHXmlWriter"/> class.
		/// </summary>
		public CreateManagedFolderPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new CreateManagedFolderPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<CreateManagedFolderPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new CreateManagedFolderPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, CreateManagedFolderPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// A null FolderNames leaves out the wrapper. An empty collection writes an empty
			// FolderNames element.
			if (value.FolderNames != null)
			{
				writer.WriteStartElement("m", "FolderNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var folderName in value.FolderNames)
				{
					// Each name is written as its own FolderName element in the types namespace,
					// in enumeration order.
					ValueWriter.Write(writer, folderName, "FolderName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueConverterFactory.Instance);
				}
				writer.WriteEndElement();
			}

			// Mailbox is written after FolderNames, following the order of the child elements.
			if (value.Mailbox != null)
			{
				_mailboxWriter = Rebex.Exchange.MailboxXmlWriter.GetInstance("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_mailboxWriter.WriteObject(writer, value.Mailbox);
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetServerTimeZonesPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetServerTimeZonesPH"/>.
	/// </summary>
	internal class GetServerTimeZonesPHXmlWriter : Writer<GetServerTimeZonesPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetServerTimeZonesPHXmlWriter"/> class.
		/// </summary>
		public GetServerTimeZonesPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetServerTimeZonesPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetServerTimeZonesPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetServerTimeZonesPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetServerTimeZonesPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// ReturnFullTimeZoneData is written only when its Specified flag is set. With the flag
			// clear, the element is left out whatever the bool holds, so false and unset are not
			// the same.
			if (value.ReturnFullTimeZoneDataSpecified)
				ValueWriter.Write(writer, value.ReturnFullTimeZoneData, "ReturnFullTimeZoneData", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Strict);

			// A null Ids leaves out the wrapper. An empty collection writes an empty Ids element.
			if (value.Ids != null)
			{
				writer.WriteStartElement("m", "Ids", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var id in value.Ids)
				{
					// Each id becomes an Id element in the types namespace.
					ValueWriter.Write(writer, id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", ValueConverterFactory.Instance);
				}
				writer.WriteEndElement();
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region MailboxRequestPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="MailboxRequestPH"/>.
	/// </summary>
	internal class MailboxRequestPHXmlWriter : Writer<MailboxRequestPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private MailboxXmlWriter _mailboxWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="MailboxRequestPHXmlWriter"/> class.
		/// </summary>
		public MailboxRequestPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new MailboxRequestPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<MailboxRequestPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new MailboxRequestPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, MailboxRequestPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// With no Mailbox, only the simple types are written inside the element.
			if (value.Mailbox != null)
			{
				_mailboxWriter = Rebex.Exchange.MailboxXmlWriter.GetInstance("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_mailboxWriter.WriteObject(writer, value.Mailbox);
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetUMPromptPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetUMPromptPH"/>.
	/// </summary>
	internal class GetUMPromptPHXmlWriter : Writer<GetUMPromptPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetUMPromptPHXmlWriter"/> class.
		/// </summary>
		public GetUMPromptPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetUMPromptPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetUMPromptPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetUMPromptPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetUMPromptPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// ConfigurationObject must come before PromptName. Neither value is checked for null
			// here.
			ValueWriter.Write(writer, value.ConfigurationObject, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			ValueWriter.Write(writer, value.PromptName, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetUMPromptNamesPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetUMPromptNamesPH"/>.
	/// </summary>
	internal class GetUMPromptNamesPHXmlWriter : Writer<GetUMPromptNamesPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetUMPromptNamesPHXmlWriter"/> class.
		/// </summary>
		public GetUMPromptNamesPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetUMPromptNamesPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetUMPromptNamesPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetUMPromptNamesPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetUMPromptNamesPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			ValueWriter.Write(writer, value.ConfigurationObject, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			// HoursElapsedSinceLastModified is passed on as it stands. Its conversion and range
			// are up to the converter.
			ValueWriter.Write(writer, value.HoursElapsedSinceLastModified, "HoursElapsedSinceLastModified", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region CreateUMPromptPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="CreateUMPromptPH"/>.
	/// </summary>
	internal class CreateUMPromptPHXmlWriter : Writer<CreateUMPromptPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateUMPromptPHXmlWriter"/> class.
		/// </summary>
		public CreateUMPromptPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new CreateUMPromptPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<CreateUMPromptPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new CreateUMPromptPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, CreateUMPromptPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			ValueWriter.Write(writer, value.ConfigurationObject, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			ValueWriter.Write(writer, value.PromptName, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			// AudioData is written last, after ConfigurationObject and PromptName, with the
			// default converter.
			ValueWriter.Write(writer, value.AudioData, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region DeleteUMPromptsPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="DeleteUMPromptsPH"/>.
	/// </summary>
	internal class DeleteUMPromptsPHXmlWriter : Writer<DeleteUMPromptsPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="DeleteUMPromptsPHXmlWriter"/> class.
		/// </summary>
		public DeleteUMPromptsPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new DeleteUMPromptsPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<DeleteUMPromptsPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new DeleteUMPromptsPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, DeleteUMPromptsPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// ConfigurationObject is written before the PromptNames list and does not depend on
			// it.
			ValueWriter.Write(writer, value.ConfigurationObject, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (value.PromptNames != null)
			{
				writer.WriteStartElement("m", "PromptNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var promptName in value.PromptNames)
				{
					// Every prompt name is written as a String element, not as a PromptName
					// element.
					ValueWriter.Write(writer, promptName, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueConverterFactory.Instance);
				}
				writer.WriteEndElement();
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetPhoneCallInformationPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetPhoneCallInformationPH"/>.
	/// </summary>
	internal class GetPhoneCallInformationPHXmlWriter : Writer<GetPhoneCallInformationPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private PhoneCallIdXmlWriter _phoneCallIdWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetPhoneCallInformationPHXmlWriter"/> class.
		/// </summary>
		public GetPhoneCallInformationPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetPhoneCallInformationPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetPhoneCallInformationPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetPhoneCallInformationPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetPhoneCallInformationPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// A null PhoneCallId leaves the element with simple types only.
			if (value.PhoneCallId != null)
			{
				_phoneCallIdWriter = Rebex.Exchange.PhoneCallIdXmlWriter.GetInstance("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_phoneCallIdWriter.WriteObject(writer, value.PhoneCallId);
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region DisconnectPhoneCallPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="DisconnectPhoneCallPH"/>.
	/// </summary>
	internal class DisconnectPhoneCallPHXmlWriter : Writer<DisconnectPhoneCallPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private PhoneCallIdXmlWriter _phoneCallIdWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="DisconnectPhoneCallPHXmlWriter"/> class.
		/// </summary>
		public DisconnectPhoneCallPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new DisconnectPhoneCallPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<DisconnectPhoneCallPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new DisconnectPhoneCallPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, DisconnectPhoneCallPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// This is the same shape as the phone call information request: simple types, then an
			// optional PhoneCallId.
			if (value.PhoneCallId != null)
			{
				_phoneCallIdWriter = Rebex.Exchange.PhoneCallIdXmlWriter.GetInstance("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_phoneCallIdWriter.WriteObject(writer, value.PhoneCallId);
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region PlayOnPhonePH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="PlayOnPhonePH"/>.
	/// </summary>
	internal class PlayOnPhonePHXmlWriter : Writer<PlayOnPhonePH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private ItemIdXmlWriter _itemIdWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="PlayOnPhonePHXmlWriter"/> class.
		/// </summary>
		public PlayOnPhonePHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new PlayOnPhonePHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<PlayOnPhonePHXmlWriter>(key);
			if (instance == null)
			{
				instance = new PlayOnPhonePHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, PlayOnPhonePH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// ItemId is optional, but DialString after it is always written.
			if (value.ItemId != null)
			{
				_itemIdWriter = Rebex.Exchange.ItemIdXmlWriter.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_itemIdWriter.WriteObject(writer, value.ItemId);
			}

			ValueWriter.Write(writer, value.DialString, "DialString", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetMailTipsPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetMailTipsPH"/>.
	/// </summary>
	internal class GetMailTipsPHXmlWriter : Writer<GetMailTipsPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetMailTipsPHXmlWriter"/> class.
		/// </summary>
		public GetMailTipsPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetMailTipsPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetMailTipsPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetMailTipsPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetMailTipsPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// The same Mailbox writer type serves three element names: SendingAs here and Mailbox
			// for each recipient below. A separate cached instance is fetched for each name and
			// namespace pair.
			if (value.SendingAs != null)
			{
				// SendingAs is in the messages namespace. Recipients' Mailbox elements are in the
				// types namespace.
				var sendingAsWriter = Rebex.Exchange.MailboxXmlWriter.GetInstance("SendingAs",
					"http://schemas.microsoft.com/exchange/services/2006/messages");
				sendingAsWriter.WriteObject(writer, value.SendingAs);
			}

			// A null Recipients leaves out the wrapper. An empty collection writes an empty
			// Recipients element.
			if (value.Recipients != null)
			{
				writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var recipient in value.Recipients)
				{
					// This is fetched again on every iteration. It is a cache lookup with the same
					// key each time, not a new writer per recipient.
					var recipientWriter = Rebex.Exchange.MailboxXmlWriter.GetInstance("Mailbox",
						"http://schemas.microsoft.com/exchange/services/2006/types");
					recipientWriter.WriteObject(writer, recipient);
				}
				writer.WriteEndElement();
			}

			// MailTipsRequested always comes last and is passed on without a null check.
			ValueWriter.Write(writer, value.MailTipsRequested, "MailTipsRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetInboxRulesPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetInboxRulesPH"/>.
	/// </summary>
	internal class GetInboxRulesPHXmlWriter : Writer<GetInboxRulesPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetInboxRulesPHXmlWriter"/> class.
		/// </summary>
		public GetInboxRulesPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetInboxRulesPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetInboxRulesPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetInboxRulesPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetInboxRulesPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// The address is passed on as it stands. Any format check is left to the converter or
			// to the server.
			ValueWriter.Write(writer, value.MailboxSmtpAddress, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region ResolveNamesPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="ResolveNamesPH"/>.
	/// </summary>
	internal class ResolveNamesPHXmlWriter : Writer<ResolveNamesPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private DistinguishedFolderIdXmlWriter _distinguishedFolderIdWriter;
		private FolderIdXmlWriter _folderIdWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolveNamesPHXmlWriter"/> class.
		/// </summary>
		public ResolveNamesPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new ResolveNamesPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<ResolveNamesPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new ResolveNamesPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, ResolveNamesPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// ReturnFullContactData and SearchScope have no Specified flag, so they are always
			// written with the strict converter. Only ContactDataShape can be left out.
			ValueWriter.Write(writer, value.ReturnFullContactData, "ReturnFullContactData", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Strict);
			ValueWriter.Write(writer, value.SearchScope, "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Strict);
			// ContactDataShape is written only when its Specified flag is set.
			if (value.ContactDataShapeSpecified)
				ValueWriter.Write(writer, value.ContactDataShape, "ContactDataShape", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Strict);

			// A null ParentFolderIds leaves out the wrapper. An empty collection writes an empty
			// ParentFolderIds element.
			if (value.ParentFolderIds != null)
			{
				writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var folderId in value.ParentFolderIds)
				{
					// Dispatch is on the exact runtime type. An entry of any other type, including
					// a subclass of either one, writes nothing and is skipped without error.
					if (folderId.GetType() == typeof(DistinguishedFolderId))
					{
						_distinguishedFolderIdWriter = Rebex.Exchange.DistinguishedFolderIdXmlWriter.GetInstance("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						// DistinguishedFolderId and FolderId entries can be mixed. They come out
						// in enumeration order, each under its own element name.
						_distinguishedFolderIdWriter.WriteObject(writer, (DistinguishedFolderId)folderId);
					}

					if (folderId.GetType() == typeof(FolderId))
					{
						_folderIdWriter = Rebex.Exchange.FolderIdXmlWriter.GetInstance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						_folderIdWriter.WriteObject(writer, (FolderId)folderId);
					}
				}
				writer.WriteEndElement();
			}

			// UnresolvedEntry is written after the folder list whether or not the list is present.
			ValueWriter.Write(writer, value.UnresolvedEntry, "UnresolvedEntry", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetClientAccessTokenPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetClientAccessTokenPH"/>.
	/// </summary>
	internal class GetClientAccessTokenPHXmlWriter : Writer<GetClientAccessTokenPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private TokenRequestXmlWriter _tokenRequestWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetClientAccessTokenPHXmlWriter"/> class.
		/// </summary>
		public GetClientAccessTokenPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetClientAccessTokenPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetClientAccessTokenPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetClientAccessTokenPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetClientAccessTokenPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// A null TokenRequests leaves out the wrapper. An empty collection writes an empty
			// TokenRequests element.
			if (value.TokenRequests != null)
			{
				writer.WriteStartElement("m", "TokenRequests", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var tokenRequest in value.TokenRequests)
				{
					// A cache lookup is repeated for each token request. It always yields the
					// writer for TokenRequest in the types namespace.
					_tokenRequestWriter = Rebex.Exchange.TokenRequestXmlWriter.GetInstance("TokenRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
					_tokenRequestWriter.WriteObject(writer, tokenRequest);
				}
				writer.WriteEndElement();
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetAttachmentPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetAttachmentPH"/>.
	/// </summary>
	internal class GetAttachmentPHXmlWriter : Writer<GetAttachmentPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private AttachmentShapeXmlWriter _attachmentShapeWriter;
		private AttachmentIdXmlWriter _attachmentIdWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetAttachmentPHXmlWriter"/> class.
		/// </summary>
		public GetAttachmentPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetAttachmentPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetAttachmentPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetAttachmentPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetAttachmentPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// AttachmentShape must come before AttachmentIds. Either one can be absent on its own.
			if (value.AttachmentShape != null)
			{
				_attachmentShapeWriter = Rebex.Exchange.AttachmentShapeXmlWriter.GetInstance("AttachmentShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_attachmentShapeWriter.WriteObject(writer, value.AttachmentShape);
			}

			if (value.AttachmentIds != null)
			{
				writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var attachmentId in value.AttachmentIds)
				{
					// Each id is written as an AttachmentId element in the types namespace, in
					// enumeration order.
					_attachmentIdWriter = Rebex.Exchange.AttachmentIdXmlWriter.GetInstance("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
					_attachmentIdWriter.WriteObject(writer, attachmentId);
				}
				writer.WriteEndElement();
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region DeleteAttachmentPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="DeleteAttachmentPH"/>.
	/// </summary>
	internal class DeleteAttachmentPHXmlWriter : Writer<DeleteAttachmentPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private AttachmentIdXmlWriter _attachmentIdWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="DeleteAttachmentPHXmlWriter"/> class.
		/// </summary>
		public DeleteAttachmentPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new DeleteAttachmentPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<DeleteAttachmentPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new DeleteAttachmentPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, DeleteAttachmentPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// A null AttachmentIds leaves out the wrapper. An empty collection writes an empty
			// AttachmentIds element.
			if (value.AttachmentIds != null)
			{
				writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var attachmentId in value.AttachmentIds)
				{
					_attachmentIdWriter = Rebex.Exchange.AttachmentIdXmlWriter.GetInstance("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
					_attachmentIdWriter.WriteObject(writer, attachmentId);
				}
				writer.WriteEndElement();
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region CreateAttachmentPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="CreateAttachmentPH"/>.
	/// </summary>
	internal class CreateAttachmentPHXmlWriter : Writer<CreateAttachmentPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private ItemIdXmlWriter _itemIdWriter;
		private FileAttachmentXmlWriter _fileAttachmentWriter;
		private ItemAttachmentXmlWriter _itemAttachmentWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateAttachmentPHXmlWriter"/> class.
		/// </summary>
		public CreateAttachmentPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new CreateAttachmentPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<CreateAttachmentPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new CreateAttachmentPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, CreateAttachmentPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			if (value.ParentItemId != null)
			{
				// The item id writer is fetched under the element name ParentItemId, so this
				// parent id is not written as ItemId.
				_itemIdWriter = Rebex.Exchange.ItemIdXmlWriter.GetInstance("ParentItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_itemIdWriter.WriteObject(writer, value.ParentItemId);
			}

			// A null Attachments leaves out the wrapper. An empty collection writes an empty
			// Attachments element.
			if (value.Attachments != null)
			{
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var attachment in value.Attachments)
				{
					// Only the exact FileAttachment and ItemAttachment types are written. An
					// attachment of any other runtime type, a subclass included, is left out
					// without any error.
					if (attachment.GetType() == typeof(FileAttachment))
					{
						_fileAttachmentWriter = Rebex.Exchange.FileAttachmentXmlWriter.GetInstance("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						_fileAttachmentWriter.WriteObject(writer, (FileAttachment)attachment);
					}

					if (attachment.GetType() == typeof(ItemAttachment))
					{
						_itemAttachmentWriter = Rebex.Exchange.ItemAttachmentXmlWriter.GetInstance("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						_itemAttachmentWriter.WriteObject(writer, (ItemAttachment)attachment);
					}
				}
				writer.WriteEndElement();
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetIdentityPropertiesPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetIdentityPropertiesPH"/>.
	/// </summary>
	internal class GetIdentityPropertiesPHXmlWriter : Writer<GetIdentityPropertiesPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetIdentityPropertiesPHXmlWriter"/> class.
		/// </summary>
		public GetIdentityPropertiesPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetIdentityPropertiesPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetIdentityPropertiesPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetIdentityPropertiesPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetIdentityPropertiesPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// A null Properties leaves out the wrapper. An empty collection writes an empty
			// Properties element.
			if (value.Properties != null)
			{
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var property in value.Properties)
				{
					// Each property name is written as a String element in the types namespace.
					ValueWriter.Write(writer, property, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueConverterFactory.Instance);
				}
				writer.WriteEndElement();
			}

			// Identity follows the Properties list and is always written.
			ValueWriter.Write(writer, value.Identity, "Identity", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region ExternalDirectoryObjectPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="ExternalDirectoryObjectPH"/>.
	/// </summary>
	internal class ExternalDirectoryObjectPHXmlWriter : Writer<ExternalDirectoryObjectPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDirectoryObjectPHXmlWriter"/> class.
		/// </summary>
		public ExternalDirectoryObjectPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new ExternalDirectoryObjectPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<ExternalDirectoryObjectPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new ExternalDirectoryObjectPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, ExternalDirectoryObjectPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// This is the only child element, and it is written with no null check.
			ValueWriter.Write(writer, value.ExternalDirectoryObjectId, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverterFactory.Instance);
			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetMailboxUserInfoPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetMailboxUserInfoPH"/>.
	/// </summary>
	internal class GetMailboxUserInfoPHXmlWriter : Writer<GetMailboxUserInfoPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private AssociationXmlWriter _associationWriter;
		private MasterXmlWriter _masterWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetMailboxUserInfoPHXmlWriter"/> class.
		/// </summary>
		public GetMailboxUserInfoPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetMailboxUserInfoPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetMailboxUserInfoPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetMailboxUserInfoPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetMailboxUserInfoPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// Association and Master are each optional and written independently, Association
			// first.
			if (value.Association != null)
			{
				_associationWriter = Rebex.Exchange.AssociationXmlWriter.GetInstance("Association", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_associationWriter.WriteObject(writer, value.Association);
			}

			if (value.Master != null)
			{
				_masterWriter = Rebex.Exchange.MasterXmlWriter.GetInstance("Master", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_masterWriter.WriteObject(writer, value.Master);
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion

	#region GetPersonaPH

	/// <summary>
	/// Represents a class to write XML representation of an object <see cref="GetPersonaPH"/>.
	/// </summary>
	internal class GetPersonaPHXmlWriter : Writer<GetPersonaPH>
	{
		private SimpleTypesXmlWriter _simpleTypesWriter;
		private ItemIdXmlWriter _itemIdWriter;
		private MailboxXmlWriter _mailboxWriter;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetPersonaPHXmlWriter"/> class.
		/// </summary>
		public GetPersonaPHXmlWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			_simpleTypesWriter = Rebex.Exchange.SimpleTypesXmlWriter.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns an instance of this writer.
		/// </summary>
		public static new GetPersonaPHXmlWriter GetInstance(string elementName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + elementName;
			var instance = CacheHelper.GetFromCache<GetPersonaPHXmlWriter>(key);
			if (instance == null)
			{
				instance = new GetPersonaPHXmlWriter(elementName, xmlNamespace);
				CacheHelper.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes an object to an <see cref="XmlWriter"/>, using the specified element name and namespace.
		/// </summary>
		public override void WriteObject(XmlWriter writer, GetPersonaPH value)
		{
			if (this.ElementName != null)
				writer.WriteStartElement(WriterBase.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			_simpleTypesWriter.WriteObject(writer, value);

			// The item id writer is cached under PersonaId, so the persona id is written with the
			// ItemId layout but under the PersonaId name.
			if (value.PersonaId != null)
			{
				_itemIdWriter = Rebex.Exchange.ItemIdXmlWriter.GetInstance("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_itemIdWriter.WriteObject(writer, value.PersonaId);
			}

			// The mailbox writer is likewise fetched under EmailAddress. Each element name gets
			// its own cached instance.
			if (value.EmailAddress != null)
			{
				_mailboxWriter = Rebex.Exchange.MailboxXmlWriter.GetInstance("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_mailboxWriter.WriteObject(writer, value.EmailAddress);
			}

			if (this.ElementName != null)
				writer.WriteEndElement();
		}
	}

	#endregion
}

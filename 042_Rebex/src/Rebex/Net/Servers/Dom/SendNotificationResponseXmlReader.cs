/*
 * Fills a SendNotificationResponse from XML in the same loop shape as the other readers. A
 * Notification child is parsed by the registered NotificationXmlReader into message.Notification.
 * Every other child goes, with the same message, to the shared ResponseMessage reader. The
 * instance comes from XmlReaderRepository by name.
 */
using System;
using System.Xml;

// ReSharper disable PossibleNullReferenceException
// ReSharper disable PossibleInvalidOperationException
// ReSharper disable UnusedMember.Global
// ReSharper disable ConvertIfStatementToSwitchStatement
// ReSharper disable InvertIf

namespace Rebex.Net.Servers.Dom
{
	internal class SendNotificationResponseXmlReader : ElementXmlReader<Ews.SendNotificationResponse>
	{
		private ResponseMessageXmlReader m_responseMessage;
		private NotificationXmlReader m_notification;

		public static SendNotificationResponseXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<SendNotificationResponseXmlReader>(name);
			if (null == wr)
			{
				wr = new SendNotificationResponseXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public SendNotificationResponseXmlReader(string name) : base(name)
		{
			// Requested once with a null name and reused for every child the loop does not list.
			m_responseMessage = ResponseMessageXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.SendNotificationResponse message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Notification")
					{
						m_notification = NotificationXmlReader.GetInstance("Notification");
						message.Notification = m_notification.Read(reader.ReadSubtree());

						// A later Notification element replaces the one already stored, since only
						// a single object is kept.
						TryReadEndTag(reader, @"Notification");
					}
					else
					{
						m_responseMessage.Read(reader, message);
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}
}

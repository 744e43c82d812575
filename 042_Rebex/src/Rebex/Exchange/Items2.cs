/*
 * Fills MessageVariance and TaskVariance objects from an XmlReader positioned in an Exchange item.
 * Each reader class is obtained through GetInstance, which returns an instance already held in
 * ExchangeReaderCache or creates and stores one, so a reader and its fields are reused by later
 * callers. Read dispatches each element by local name. Scalar elements are converted from their
 * text node, nested elements are handed to another cached reader over ReadSubtree, and any other
 * name falls through to ItemBaseReader with the same variance. The loop keeps going while the
 * base-class SearchNext returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Rebex.Exchange
{
	// Класс для чтения состояния элемента Message
	internal class MessageReader : ExchangeReader<MessageVariance>
	{
		/// <summary>
		/// Receives every element name this class does not list; the default branch passes it the
		/// current node and the variance viewed as ItemBaseVariance.
		/// </summary>
		private ItemBaseReader baseReader;
		/// <summary>
		/// Holds whichever mailbox reader was fetched last; the From and Sender cases each fetch
		/// one by name right before use, so nothing from a previous case is relied on.
		/// </summary>
		private MailboxReader mailboxReader;

		// Конструктор состояния Message
		public MessageReader(string name)
			: base(name)
		{
			// The base-item reader comes from the cache under a null name rather than being
			// constructed directly.
			baseReader = ItemBaseReader.GetInstance(null);
		}

		// Метод создания либо получения состояния Message из кэша
		public static MessageReader GetInstance(string name)
		{
			// A null result means no MessageReader has been stored for this name yet.
			MessageReader instance = ExchangeReaderCache.GetReader<MessageReader>(name);
			if (instance == null)
			{

				// First request for this name: the new reader is stored so later GetInstance calls
				// can return it instead of building another.
				instance = new MessageReader(name);
				ExchangeReaderCache.StoreReader(instance);
			}
			return instance;
		}

		// Метод чтения состояния Message
		public override void Read(XmlReader reader, MessageVariance variance)
		{
			// The extra advance happens only when FindElement succeeds; otherwise the loop starts
			// from the node the reader is already on.
			if (FindElement(reader))
			{
				Next(reader); // Перейдем к элементу состояния
			}

			// Цикл с выходом при отсутствии следующего состояния
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace and end tags
				// fall through to the advance at the bottom of the loop.
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string value;
					// Получим имя состояния
					switch (reader.LocalName)
					{
						// Сравним имя состояния с именем в списке заведомо
						// известных состояний и если имя состояния распознано,
						// выполним присвоение значения считанного из потока
						// переменной состояния Message. В случае неизвестной 
						// ситуации вызовем метод для считывания 
						// состояния вложенного уровня.
						case "ConversationIndex":
							
							// A self-closing element has no text node, so it is skipped and the
							// property keeps its previous value. Otherwise the text is Base64: for
							// example "AQID" decodes to the three bytes 1, 2, 3, and text that is
							// not valid Base64 throws FormatException.
							if (!reader.IsEmptyElement)
							{
								// Read moves from the start tag onto its text child, whose Value
								// is the element content.
								reader.Read();
								value = reader.Value;
								variance.ConversationIndex = System.Convert.FromBase64String(value);
							}
							
							break;
						case "ConversationTopic":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.ConversationTopic = value;
							}
							
							break;
						case "From":
							
							// The mailbox content is parsed by a reader cached under the name
							// "From", over a subtree reader limited to this element; Next with the
							// same name then moves the outer reader on from it.
							mailboxReader = MailboxReader.GetInstance("From");
							variance.From = mailboxReader.Read(reader.ReadSubtree());
							Next(reader, "From");
							break;
						case "InternetMessageId":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.InternetMessageId = value;
							}
							
							break;
						case "IsRead":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case
								// with surrounding spaces; "1" or "0" throw FormatException.
								variance.IsRead = System.Convert.ToBoolean(value);
								// The Specified flag records that the value came from the stream,
								// which separates a parsed false from the field's default.
								variance.IsReadSpecified = true;
							}
							
							break;
						case "PostedTime":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Convert.ToDateTime parses with the current thread culture, and
								// text carrying a Z or an offset is converted to local time.
								variance.PostedTime = System.Convert.ToDateTime(value);
								variance.PostedTimeSpecified = true;
							}
							
							break;
						case "References":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.References = value;
							}
							
							break;
						case "Sender":
							
							mailboxReader = MailboxReader.GetInstance("Sender");
							variance.Sender = mailboxReader.Read(reader.ReadSubtree());
							Next(reader, "Sender");
							break;
						default:
							// Any other name, including elements defined on the base item, is read
							// by ItemBaseReader into this same object.
							baseReader.Read(reader, (ItemBaseVariance)variance);
							
							break;
					}
				}
				// When the base-class FindNext is true the reader is advanced here, before
				// SearchNext decides whether the loop continues.
				if (FindNext) { Next(reader); }
			} while (SearchNext(reader));
		}
	}


	// Класс для чтения состояния элемента Task
	internal class TaskReader : ExchangeReader<TaskVariance>
	{
		/// <summary>
		/// Handles every child name not listed in the switch, through the default branch.
		/// </summary>
		private ItemBaseReader baseReader;
		/// <summary>
		/// Set from the cache each time a Recurrence element is met.
		/// </summary>
		private TaskRecurrenceReader recurrenceReader;

		// Конструктор состояния Task
		public TaskReader(string name)
			: base(name)
		{
			// Obtained from the cache under a null name, as in MessageReader.
			baseReader = ItemBaseReader.GetInstance(null);
		}

		// Метод создания либо получения состояния Task из кэша
		public static TaskReader GetInstance(string name)
		{
			// A null result means no TaskReader has been stored for this name yet.
			TaskReader instance = ExchangeReaderCache.GetReader<TaskReader>(name);
			if (instance == null)
			{

				// First request for this name: the reader is created and stored so later lookups
				// can reuse it.
				instance = new TaskReader(name);
				ExchangeReaderCache.StoreReader(instance);
			}
			return instance;
		}

		// Метод чтения состояния Task
		public override void Read(XmlReader reader, TaskVariance variance)
		{
			if (FindElement(reader))
			{
				Next(reader); // Перейдем к элементу состояния
			}

			// Цикл с выходом при отсутствии следующего состояния
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string value, value1;
					// Получим имя состояния
					switch (reader.LocalName)
					{
						// Сравним имя состояния с именем в списке заведомо
						// известных состояний и если имя состояния распознано,
						// выполним присвоение значения считанного из потока
						// переменной состояния Task. В случае неизвестной 
						// ситуации вызовем метод для считывания 
						// состояния вложенного уровня.
						case "ActualWork":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Example: "42" gives 42 and sets ActualWorkSpecified. Text
								// outside the Int32 range throws OverflowException, and text that
								// is not an integer throws FormatException.
								variance.ActualWork = System.Convert.ToInt32(value);
								variance.ActualWorkSpecified = true;
							}
							
							break;
						case "AssignedTime":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.AssignedTime = System.Convert.ToDateTime(value);
								variance.AssignedTimeSpecified = true;
							}
							
							break;
						case "BillingInformation":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.BillingInformation = value;
							}
							
							break;
						case "ChangeCount":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.ChangeCount = System.Convert.ToInt32(value);
								variance.ChangeCountSpecified = true;
							}
							
							break;
						case "Companies":
							
							// The subtree reader confines the scan to Companies; the text of each
							// String child is appended in document order.
							XmlReader reader1 = reader.ReadSubtree();
							List<string> nodes = new List<string>();
							while (StartElement(reader1))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader1.LocalName)
									{
										case "String":
											
											// Steps onto the node after the String start tag and
											// takes its Value.
											reader1.Read();
											value1 = reader1.Value;
											nodes.Add(value1);
											
											break;
									}
								}
								Next(reader1);
							}
							// If no String child is found, the property gets an empty array, not
							// null.
							variance.Companies = nodes.ToArray();
							break;
						case "CompleteDate":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.CompleteDate = System.Convert.ToDateTime(value);
								variance.CompleteDateSpecified = true;
							}
							
							break;
						case "Contacts":
							
							// Contacts is collected the same way as Companies, into its own list.
							XmlReader reader2 = reader.ReadSubtree();
							List<string> nodes1 = new List<string>();
							while (StartElement(reader2))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader2.LocalName)
									{
										case "String":
											
											reader2.Read();
											value1 = reader2.Value;
											nodes1.Add(value1);
											
											break;
									}
								}
								Next(reader2);
							}
							variance.Contacts = nodes1.ToArray();
							break;
						case "DelegationState":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The mapping from text to the DelegationState value belongs to
								// DelegatorTypeConverter.
								variance.DelegationState = DelegatorTypeConverter.FromString(value);
								variance.DelegationStateSpecified = true;
							}
							
							break;
						case "Delegator":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.Delegator = value;
							}
							
							break;
						case "DueDate":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.DueDate = System.Convert.ToDateTime(value);
								variance.DueDateSpecified = true;
							}
							
							break;
						case "IsAssignmentEditable":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// IsAssignmentEditable is parsed as an Int32, not as a boolean.
								variance.IsAssignmentEditable = System.Convert.ToInt32(value);
								variance.IsAssignmentEditableSpecified = true;
							}
							
							break;
						case "IsComplete":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsComplete = System.Convert.ToBoolean(value);
								variance.IsCompleteSpecified = true;
							}
							
							break;
						case "IsRecurring":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsRecurring = System.Convert.ToBoolean(value);
								variance.IsRecurringSpecified = true;
							}
							
							break;
						case "IsTeamTask":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsTeamTask = System.Convert.ToBoolean(value);
								variance.IsTeamTaskSpecified = true;
							}
							
							break;
						case "Mileage":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.Mileage = value;
							}
							
							break;
						case "Owner":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.Owner = value;
							}
							
							break;
						case "PercentComplete":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The invariant culture fixes the decimal point: "37.5" yields
								// 37.5 whatever the thread culture is.
								variance.PercentComplete = System.Convert.ToDouble(value,
									System.Globalization.CultureInfo.InvariantCulture);
								variance.PercentCompleteSpecified = true;
							}
							
							break;
						case "Recurrence":
							
							// Task recurrence uses TaskRecurrenceReader, not the calendar
							// RecurrenceReader used by the meeting readers.
							recurrenceReader = TaskRecurrenceReader.GetInstance("Recurrence");
							variance.Recurrence = recurrenceReader.Read(reader.ReadSubtree());
							Next(reader, "Recurrence");
							break;
						case "StartDate":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.StartDate = System.Convert.ToDateTime(value);
								variance.StartDateSpecified = true;
							}
							
							break;
						case "Status":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The text is mapped to the Status value by TaskState.FromString.
								variance.Status = TaskState.FromString(value);
								variance.StatusSpecified = true;
							}
							
							break;
						case "StatusDescription":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.StatusDescription = value;
							}
							
							break;
						case "TotalWork":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.TotalWork = System.Convert.ToInt32(value);
								variance.TotalWorkSpecified = true;
							}
							
							break;
						default:
							// Unlisted names are read by ItemBaseReader into the same object.
							baseReader.Read(reader, (ItemBaseVariance)variance);
							
							break;
					}
				}
				if (FindNext) { Next(reader); }
			} while (SearchNext(reader));
		}
	}
}

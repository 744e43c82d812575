/*
 * Splits a byte stream framed as a decimal length, a space and then that many message bytes into
 * parsed messages. The parser keeps the pending length and the current step between calls, so a
 * frame can arrive in pieces. TryGetSyslogMessage returns false when it needs more data; the
 * caller appends bytes to the same ByteBuffer and calls again.
 */
using System;

namespace Rebex.Net
{
	/// <summary>
	/// Parser for Syslog messages - splits stream of bytes to particular Syslog messages.
	/// </summary>
	class MessageParser
	{
		/// <summary>
		/// Accumulates the length digits and is reset to 0 after each message, which is what marks
		/// the first digit.
		/// </summary>
		int packetLength;
		Step step;

		public MessageParser()
		{

		}

		/// <summary>
		/// Reads the length prefix of the next message; returns <c>true</c> once the terminating space is found.
		/// </summary>
		bool TryGetLengthOfSyslog(ByteBuffer buffer)
		{
			while (buffer.Start < buffer.End)
			{
				char single = (char)buffer.GetNext();
				if (single == ' ')
				{
					//space - total length is found
					return true;
				}
				if (single < '0' || single > '9')
				{
					throw new SyslogException("Invalid data received, expected number but was '{0}'.", single);
				}
				if (packetLength == 0)
				{
					//first digit of current message
					if (single == '0')
					{
						throw new SyslogException("Invalid data received, expected non-zero number but was '{0}'.", single);
					}
				}
				// Rejects the value before multiplying, so packetLength * 10 plus one digit cannot
				// overflow int.
				if (packetLength >= int.MaxValue / 10 - 1)
				{
					throw new SyslogException("Packet length is too long (longer than {0}).", packetLength);
				}
				packetLength *= 10;

				// Subtracting 48 turns an ASCII digit into its value: '7' becomes 7.
				packetLength += (single - 48); //char to digit
			}
			return false;
		}

		public bool TryGetSyslogMessage(ByteBuffer buffer, out SyslogMessage message)
		{
			message = null;
			while (true)
			{
				switch (step)
				{
					case Step.Length:
						if (!TryGetLengthOfSyslog(buffer))
						{
							return false;
						}
						this.step = Step.Message;
						break;
					case Step.Message:
						if (buffer.End - buffer.Start < packetLength)
						{
							// Ensures that the whole packet will fit from Start, so later reads
							// can complete it in place.
							buffer.MakeSureHasBackCapacity(packetLength);
							return false;
						}
						int oldIndex = buffer.Start;
						int lengthToRead = packetLength;

						// The bytes are consumed before parsing; even if the indexes reset to 0,
						// Buffer keeps its contents, so oldIndex still points at the message.
						buffer.AcknowledgeProcess(packetLength);

						packetLength = 0;
						step = Step.Length;

						if (!SyslogMessage.TryParse(buffer.Buffer, oldIndex, lengthToRead, out message))
						{
							// An unparsable message is dropped, and parsing continues with the
							// next length prefix.
							continue; //invalid packet, try to read again
						}
						else
						{
							return true;
						}
				}
			}
		}

		enum Step
		{
			Length,
			Message
		}
	}
}

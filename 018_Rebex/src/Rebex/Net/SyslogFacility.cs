/*
 * Reads the "<N>" priority prefix of a message and creates a SyslogMessage with Facility set to N
 * >> 3 and Severity set to N & 7. For example, "<34>" yields facility 4 and severity 2. On
 * success, start and count are moved past the '>' so the caller can parse the rest.
 */
using System;
using System.Text;
using System.Security;

namespace Rebex.Net
{
	internal class SyslogFacility
	{
		public SyslogFacility(){}

		//'<'
		static byte TYPE_BRACKET = 60;
		//'>'
		static byte BRACKET = 62;

		internal static bool TryParseFacility(byte[] message, ref int start, ref int count, out SyslogMessage msg)
		{
			msg = null;
			// An empty or negative count returns false before any search.
			if (count <= 0)
			{
				return false;
			}
			// Each bracket is found as its first occurrence in the range, and any bytes before '<'
			// are skipped.
			int openBracketIndex = Array.IndexOf<byte>(message, SyslogFacility.TYPE_BRACKET, start, count);
			int closeBracketIndex = Array.IndexOf<byte>(message, SyslogFacility.BRACKET, start, count);
			
			bool missingOpenBracket = openBracketIndex < 0;
			bool missingCloseBracket = closeBracketIndex < 0;
			// A '>' before the first '<', or "<>" with nothing inside, is rejected.
			bool invalidBracketPosition = closeBracketIndex < openBracketIndex;
			bool invalidFacilityLength = openBracketIndex + 1 == closeBracketIndex;
			if (missingOpenBracket || missingCloseBracket || invalidBracketPosition || invalidFacilityLength)
			{ 
				return false; 
			}

			string facilityLevel = Encoding.ASCII.GetString(message, openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);
			int facilityLevelInt;
			// Text that int.TryParse cannot read returns false, and msg stays null.
			if (!TryParseFacilityLevel(facilityLevel, out facilityLevelInt))
			{
				return false;
			}

			msg = new SyslogMessage();
			msg.Facility = (FacilityLevel)(facilityLevelInt >> 3);
			msg.Severity = (SyslogSeverity)(facilityLevelInt & 7);

			// With start 10 and '>' at 13, start becomes 14 and count shrinks by 4.
			closeBracketIndex++; //start of the rest of the message
			count -= (closeBracketIndex - start);
			start = closeBracketIndex;
    
			return true;
		}

		private static bool TryParseFacilityLevel(string facilityLevel, out int i)
		{
			return int.TryParse(facilityLevel, out i);
		}
	}
}

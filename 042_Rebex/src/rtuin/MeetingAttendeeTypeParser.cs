/*
 * Maps the attendee roles "Organizer", "Required", "Optional", "Room" and "Resource" to atmcw
 * members. The match is exact and case-sensitive, and any other value, null included, throws
 * InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class MeetingAttendeeTypeParser {
		public static atmcw Parse(string value) {
			switch (value) {
				case "Organizer":
					return atmcw.mnept;
				case "Required":
					return atmcw.itgtx;
				case "Optional":
					return atmcw.kjpri;
				case "Room":
					return atmcw.wilea;
				case "Resource":
					return atmcw.dqcwh;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'MeetingAttendeeType'.", value));
			}
		}
	}
}

/*
 * Maps one of five exact names, such as "UserBusy", to the ConnectionFailureCauseType member with
 * the same name.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class ConnectionFailureCauseTypeParser {
		
		public static ConnectionFailureCauseType Parse(string value) {
			// A null value matches no case in a C# string switch, so it reaches the throw instead
			// of raising a null reference error.
			switch (value) {
				case "None":
					return ConnectionFailureCauseType.None;
				case "UserBusy":
					return ConnectionFailureCauseType.UserBusy;
				case "NoAnswer":
					return ConnectionFailureCauseType.NoAnswer;
				case "Unavailable":
					return ConnectionFailureCauseType.Unavailable;
				case "Other":
					return ConnectionFailureCauseType.Other;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ConnectionFailureCauseType'.", value));
		}
	}
}

/*
 * Defines seven retention actions and converts each to its XML text, which matches the member
 * name. Write sends the text to an XmlWriter and ToXmlString returns it, with identical literals
 * in both. Each method throws ArgumentOutOfRangeException for values outside the named set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// None is 0 and the type's default, and it is still written as the word "None" rather than
	/// being omitted. MoveToArchive is 6.
	/// </summary>
	public enum RetentionActionType {
		None,
		MoveToDeletedItems,
		MoveToFolder,
		DeleteAndAllowRecovery,
		PermanentlyDelete,
		MarkAsPastRetentionLimit,
		MoveToArchive,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	/// <summary>
	/// Adding an action needs a new case in both Write and ToXmlString, since the default branch
	/// throws for anything not listed.
	/// </summary>
	internal class RetentionActionTypeSerializer {
		public RetentionActionTypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, RetentionActionType value) {
			switch (value) {
				case RetentionActionType.None: {
					writer.WriteValue("None");
					break;
				}
				case RetentionActionType.MoveToDeletedItems: {
					writer.WriteValue("MoveToDeletedItems");
					break;
				}
				case RetentionActionType.MoveToFolder: {
					writer.WriteValue("MoveToFolder");
					break;
				}
				case RetentionActionType.DeleteAndAllowRecovery: {
					writer.WriteValue("DeleteAndAllowRecovery");
					break;
				}
				case RetentionActionType.PermanentlyDelete: {
					writer.WriteValue("PermanentlyDelete");
					break;
				}
				case RetentionActionType.MarkAsPastRetentionLimit: {
					writer.WriteValue("MarkAsPastRetentionLimit");
					break;
				}
				case RetentionActionType.MoveToArchive: {
					writer.WriteValue("MoveToArchive");
					break;
				}
				default: {
					// A value like (RetentionActionType)7 reaches here, and the exception message
					// reads 'Argument value '7' is out of range of valid values.'
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		public static string ToXmlString(RetentionActionType value) {
			switch (value) {
				case RetentionActionType.None: {
					return "None";
				}
				case RetentionActionType.MoveToDeletedItems: {
					return "MoveToDeletedItems";
				}
				case RetentionActionType.MoveToFolder: {
					return "MoveToFolder";
				}
				case RetentionActionType.DeleteAndAllowRecovery: {
					return "DeleteAndAllowRecovery";
				}
				case RetentionActionType.PermanentlyDelete: {
					return "PermanentlyDelete";
				}
				case RetentionActionType.MarkAsPastRetentionLimit: {
					return "MarkAsPastRetentionLimit";
				}
				case RetentionActionType.MoveToArchive: {
					return "MoveToArchive";
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}

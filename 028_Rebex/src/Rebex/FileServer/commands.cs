/*
 * Builds, once in a static constructor, a lookup table from command name to an FtpCommand record,
 * plus a fallback record for names that are not in the table. Each record pairs a name and a
 * description, both fetched through ResourceStrings.Get, with a delegate and three flags. The
 * delegate forwards the session, name and argument it is called with to one handler method on
 * FileServerSettingsAccessor. The flags are only stored here, for whatever dispatches commands to
 * read next to the delegate. After the constructor finishes, neither the table nor any record can
 * be changed.
 */
namespace rebex.fileserver
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Collections.ObjectModel;
	using Rebex;

	/// <summary>
	/// Every property has a private setter and is assigned only in the constructor, so a record
	/// shared through the static table cannot be altered by its users.
	/// </summary>
	internal class FtpCommand
	{
		public string Name { get; private set; }

		/// <summary>
		/// Arguments are the session object, the command name and the argument text; each delegate
		/// built below passes on only the parts its handler takes.
		/// </summary>
		public Func<FileServerSettingsAccessor, string, string, Task> Command { get; private set; }

		public string Description { get; private set; }

		public bool RequiresUser { get; private set; }

		public bool AllowedDuringDataTransfer { get; private set; }

		public bool IsFinal { get; private set; }

		/// <summary>
		/// The flags default to true, false, false, so most registrations pass only name, delegate
		/// and description. Setting a later flag means spelling out every earlier one too, as the
		/// HandleCommandQuit entry does with false, true, true.
		/// </summary>
		public FtpCommand(string name, Func<FileServerSettingsAccessor, string, string, Task> command, string description, bool requiresUser = true, bool allowedDuringDataTransfer = false, bool isFinal = false)
		{
			this.Name = name;

			this.Command = command;

			this.Description = description;

			this.RequiresUser = requiresUser;

			this.AllowedDuringDataTransfer = allowedDuringDataTransfer;

			this.IsFinal = isFinal;
		}
	}

	internal static class FtpCommands
	{
		/// <summary>
		/// Keyed with StringComparer.OrdinalIgnoreCase, so a lookup matches a name in any letter
		/// case. The wrapped dictionary is a local whose reference never escapes, so the table is
		/// fixed once built.
		/// </summary>
		public static readonly ReadOnlyDictionary<string, FtpCommand> Commands;

		/// <summary>
		/// Fallback for names without an entry: its delegate hands the name it is invoked with to
		/// HandleCommandUnknown, and it is built with requiresUser false.
		/// </summary>
		public static readonly FtpCommand EmptyCommand;

		static FtpCommands()
		{
			// Dictionary.Add throws on a repeated key, and under this comparer names differing
			// only in case count as one key. Such a duplicate would fail the static constructor
			// and leave FtpCommands unusable.
			var dict = new Dictionary<string, FtpCommand>(StringComparer.OrdinalIgnoreCase);

			// Only this entry, the HandleCommandNoOperation entry and the HandleCommandQuit entry
			// pass true for allowedDuringDataTransfer.
			AddCommand(dict, ResourceStrings.Get(9894), (session, name, argument) => session.HandleCommandAbort(), ResourceStrings.Get(9901), true, true);

			// HandleCommandList serves two keys, told apart by the boolean: true here, false in
			// its later entry.
			AddCommand(dict, ResourceStrings.Get(9856), (session, name, argument) => session.HandleCommandList(name, argument, true), ResourceStrings.Get(9871));

			AddCommand(dict, ResourceStrings.Get(9874), (session, name, argument) => session.HandleCommandUser(argument), ResourceStrings.Get(9881), false);

			// HandleCommandChangeDirectory, HandleCommandChangeToParentDirectory,
			// HandleCommandMakeDirectory, HandleCommandPrintWorkingDirectory and
			// HandleCommandRemoveDirectory are each registered again at the end of the list, under
			// another key and description.
			AddCommand(dict, ResourceStrings.Get(9845), (session, name, argument) => session.HandleCommandChangeDirectory(argument), ResourceStrings.Get(9840));

			AddCommand(dict, ResourceStrings.Get(9816), (session, name, argument) => session.HandleCommandPassword(argument), ResourceStrings.Get(9767), false);

			AddCommand(dict, ResourceStrings.Get(9735), (session, name, argument) => session.HandleCommandChangeToParentDirectory(argument), ResourceStrings.Get(9731));

			AddCommand(dict, ResourceStrings.Get(10213), (session, name, argument) => session.HandleCommandRetrieve(argument), ResourceStrings.Get(10208));

			// HandleCommandActiveMode and HandleCommandPassiveMode each serve two keys, chosen by
			// the trailing boolean: true here and in the next entry, false in their later entries.
			// Both handlers also receive the command name.
			AddCommand(dict, ResourceStrings.Get(10231), (session, name, argument) => session.HandleCommandActiveMode(name, argument, true), ResourceStrings.Get(10226));

			AddCommand(dict, ResourceStrings.Get(10144), (session, name, argument) => session.HandleCommandPassiveMode(name, argument, true), ResourceStrings.Get(10159));

			AddCommand(dict, ResourceStrings.Get(10130), (session, name, argument) => session.HandleCommandFeatures(), ResourceStrings.Get(10137), false);

			AddCommand(dict, ResourceStrings.Get(10094), (session, name, argument) => session.HandleCommandAuth(argument), ResourceStrings.Get(10101), false);

			// One upload handler serves three keys, and the UploadMode value is the only
			// difference among them: Overwrite here, Append and Unique further down.
			AddCommand(dict, ResourceStrings.Get(10105), (session, name, argument) => session.HandleCommandUpload(name, argument, UploadMode.Overwrite), ResourceStrings.Get(10052));

			AddCommand(dict, ResourceStrings.Get(10043), (session, name, argument) => session.HandleCommandDelete(argument), ResourceStrings.Get(9990));

			AddCommand(dict, ResourceStrings.Get(8426), (session, name, argument) => session.HandleCommandMakeDirectory(argument), ResourceStrings.Get(8438));

			AddCommand(dict, ResourceStrings.Get(8384), (session, name, argument) => session.HandleCommandUpload(name, argument, UploadMode.Append), ResourceStrings.Get(8399));

			AddCommand(dict, ResourceStrings.Get(8370), (session, name, argument) => session.HandleCommandRenameFrom(argument), ResourceStrings.Get(8377));

			AddCommand(dict, ResourceStrings.Get(8304), (session, name, argument) => session.HandleCommandRenameTo(argument), ResourceStrings.Get(8319));

			AddCommand(dict, ResourceStrings.Get(8279), (session, name, argument) => session.HandleCommandUpload(name, argument, UploadMode.Unique), ResourceStrings.Get(8274));

			AddCommand(dict, ResourceStrings.Get(8252), (session, name, argument) => session.HandleCommandNoOperation(), ResourceStrings.Get(8251), false, true);

			AddCommand(dict, ResourceStrings.Get(8201), (session, name, argument) => session.HandleCommandProtectionBufferSize(argument), ResourceStrings.Get(8212), false);

			AddCommand(dict, ResourceStrings.Get(8219), (session, name, argument) => session.HandleCommandDataProtection(argument), ResourceStrings.Get(8678), false);

			AddCommand(dict, ResourceStrings.Get(8695), (session, name, argument) => session.HandleCommandActiveMode(name, argument, false), ResourceStrings.Get(8690));

			AddCommand(dict, ResourceStrings.Get(8660), (session, name, argument) => session.HandleCommandSize(argument), ResourceStrings.Get(8659));

			AddCommand(dict, ResourceStrings.Get(8619), (session, name, argument) => session.HandleCommandPassiveMode(name, argument, false), ResourceStrings.Get(8630));

			AddCommand(dict, ResourceStrings.Get(8585), (session, name, argument) => session.HandleCommandMachineListing(name, argument), ResourceStrings.Get(8596));

			AddCommand(dict, ResourceStrings.Get(4629), (session, name, argument) => session.HandleCommandPrintWorkingDirectory(), ResourceStrings.Get(8558));

			// The only entry with isFinal set to true.
			AddCommand(dict, ResourceStrings.Get(8513), (session, name, argument) => session.HandleCommandQuit(), ResourceStrings.Get(8524), false, true, true);

			AddCommand(dict, ResourceStrings.Get(8541), (session, name, argument) => session.HandleCommandModificationTime(argument), ResourceStrings.Get(8536));

			AddCommand(dict, ResourceStrings.Get(8451), (session, name, argument) => session.HandleCommandType(argument), ResourceStrings.Get(8462));

			AddCommand(dict, ResourceStrings.Get(8479), (session, name, argument) => session.HandleCommandRemoveDirectory(argument), ResourceStrings.Get(8475));

			AddCommand(dict, ResourceStrings.Get(8949), (session, name, argument) => session.HandleCommandTransferMode(argument), ResourceStrings.Get(8944));

			AddCommand(dict, ResourceStrings.Get(8868), (session, name, argument) => session.HandleCommandFileStructure(argument), ResourceStrings.Get(8867));

			AddCommand(dict, ResourceStrings.Get(8852), (session, name, argument) => session.HandleCommandOptions(argument), ResourceStrings.Get(8851), false);

			AddCommand(dict, ResourceStrings.Get(8802), (session, name, argument) => session.HandleCommandRestart(argument), ResourceStrings.Get(8809));

			AddCommand(dict, ResourceStrings.Get(8824), (session, name, argument) => session.HandleCommandList(name, argument, false), ResourceStrings.Get(8775));

			AddCommand(dict, ResourceStrings.Get(8778), (session, name, argument) => session.HandleCommandAllocate(argument), ResourceStrings.Get(8785));

			AddCommand(dict, ResourceStrings.Get(8744), (session, name, argument) => session.HandleCommandHelp(argument), ResourceStrings.Get(8759), false);

			AddCommand(dict, ResourceStrings.Get(8704), (session, name, argument) => session.HandleCommandStatus(argument), ResourceStrings.Get(8719));

			AddCommand(dict, ResourceStrings.Get(4658), (session, name, argument) => session.HandleCommandSystem(argument), ResourceStrings.Get(9197), false);

			// Each entry from here on reuses a handler already registered above under a different
			// key.
			AddCommand(dict, ResourceStrings.Get(9206), (session, name, argument) => session.HandleCommandChangeDirectory(argument), ResourceStrings.Get(9213));

			AddCommand(dict, ResourceStrings.Get(9172), (session, name, argument) => session.HandleCommandChangeToParentDirectory(argument), ResourceStrings.Get(9171));

			AddCommand(dict, ResourceStrings.Get(9131), (session, name, argument) => session.HandleCommandMakeDirectory(argument), ResourceStrings.Get(9142));

			AddCommand(dict, ResourceStrings.Get(9102), (session, name, argument) => session.HandleCommandPrintWorkingDirectory(), ResourceStrings.Get(9109));

			AddCommand(dict, ResourceStrings.Get(9069), (session, name, argument) => session.HandleCommandRemoveDirectory(argument), ResourceStrings.Get(9064));

			// Wrapping happens after the last Add, so the published table holds every entry;
			// EmptyCommand is not added to it.
			Commands = new ReadOnlyDictionary<string, FtpCommand>(dict);
			EmptyCommand = new FtpCommand(string.Empty, (session, name, argument) => session.HandleCommandUnknown(name), string.Empty, false);
		}

		/// <summary>
		/// Stores each record under the same string it receives as Name, so a table key and its
		/// record's Name always agree.
		/// </summary>
		private static void AddCommand(Dictionary<string, FtpCommand> dict, string name, Func<FileServerSettingsAccessor, string, string, Task> command, string description, bool requiresUser = true, bool allowedDuringDataTransfer = false, bool isFinal = false)
		{
			dict.Add(name, new FtpCommand(name, command, description, requiresUser, allowedDuringDataTransfer, isFinal));
		}
	}
}

/*
 * Reads passwords from the console while echoing asterisks instead of the typed characters, or
 * returns an override value when one is set. It also asks for a new password twice and compares
 * the entries, and splits a command line into arguments through the Windows shell function,
 * freeing the native result afterwards.
 */
namespace Rebex
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Text;

	public sealed class ConsoleInput
	{
		[DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", SetLastError = true)]
		private static extern IntPtr CommandLineToArgvW([MarshalAs(UnmanagedType.LPWStr)] string lpCmdLine, out int pNumArgs);

		public static string ReadPassword()
		{
			// When the override is set, the method returns before any key is read, so nothing is
			// echoed.
			if (InputOverrides.IsSet(InputOverride.Password))
			{
				return InputOverrides.Password;
			}

			var passwordBuilder = new StringBuilder();
			while (true)
			{
				ConsoleKeyInfo keyInformation;
				try
				{
					// Passing true keeps the typed key off the screen; the loop prints its own
					// asterisk instead.
					keyInformation = System.Console.ReadKey(true);
				}
				catch (InvalidOperationException exception)
				{
					// The line is ended before throwing so later output starts on a fresh line;
					// ReadKey throws this exception when console input is redirected.
					System.Console.WriteLine();
					throw UnixExitCode.BadConfig(new InvalidOperationException(Cli.Messages.TerminalUnsupported, exception));
				}

				switch (keyInformation.Key)
				{
					case ConsoleKey.Backspace:
						if (passwordBuilder.Length > 0)
						{
							// Backspace, space, backspace erases the last asterisk; on an empty
							// buffer nothing is written, so the prompt text stays intact.
							System.Console.Write("\b \b");
							passwordBuilder.Length--;
						}
						continue;
					case ConsoleKey.Enter:
						System.Console.WriteLine();
						return passwordBuilder.ToString();
					default:
						System.Console.Write('*');
						passwordBuilder.Append(keyInformation.KeyChar);
						continue;
				}
			}
		}

		/// <summary>
		/// Asks for a password twice; returns null when the two entries differ.
		/// </summary>
		public static string ReadNewPassword(string prompt = "Enter password: ", string confirmationPrompt = "Retype password: ", string mismatchMessage = "Passwords do not match!")
		{
			// With the default prompts of 16 and 17 characters, the first gets one leading space,
			// so both inputs start in the same column.
			var maxLength = Math.Max(prompt.Length, confirmationPrompt.Length);

			System.Console.Write(prompt.PadLeft(maxLength));
			var password = ReadPassword();

			System.Console.Write(confirmationPrompt.PadLeft(maxLength));
			var passwordConfirmation = ReadPassword();

			if (password == passwordConfirmation)
			{
				return password;
			}

			System.Console.WriteLine(mismatchMessage);
			return null;
		}

		/// <summary>
		/// Splits a command line into arguments the way Windows does.
		/// </summary>
		public static string[] SplitCommandLine(string commandLine)
		{
			// The returned block holds an array of string pointers followed by the strings
			// themselves.
			var argumentsPointer = CommandLineToArgvW(commandLine, out int argumentCount);
			if (argumentsPointer == IntPtr.Zero)
				throw new Win32Exception();

			try
			{
				var arguments = new string[argumentCount];
				for (int argumentIndex = 0; argumentIndex < arguments.Length; argumentIndex++)
				{
					// Each slot is a pointer, so the offset advances by IntPtr.Size, which is 8
					// bytes per argument in a 64-bit process.
					var argumentPointer = Marshal.ReadIntPtr(argumentsPointer, argumentIndex * IntPtr.Size);
					arguments[argumentIndex] = Marshal.PtrToStringUni(argumentPointer);
				}

				return arguments;
			}
			finally
			{
				// The finally block releases the native block even when reading a string throws.
				Marshal.FreeHGlobal(argumentsPointer);
			}
		}
	}
}

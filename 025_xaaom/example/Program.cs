using System;
using System.Windows.Forms;
using Rebex.TerminalEmulation;

namespace Rebex.Samples
{
	/// <summary>
	/// A form with a terminal control bound to a serial port, or to a program run on a pseudo-terminal.
	/// Usage: TerminalExample (portName | exec:command) [image.png]
	/// With an image path, the example waits three seconds, saves the screen as a PNG, writes the
	/// screen's text to the console and closes.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("Usage: TerminalExample (portName | exec:command) [image.png]");
				return;
			}

			var form = new Form();
			form.Text = "Terminal - " + args[0];
			var terminal = new TerminalControl(80, 25);
			terminal.Dock = DockStyle.Fill;
			form.ClientSize = terminal.Size;
			form.Controls.Add(terminal);
			if (args[0].StartsWith("exec:", StringComparison.Ordinal))
				terminal.Bind(new ProcessChannel(args[0].Substring(5)));
			else
				terminal.Bind(new SerialPortChannel(args[0], 115200));

			if (args.Length > 1)
			{
				var done = new Timer();
				done.Interval = 3000;
				done.Tick += delegate
				{
					done.Stop();
					terminal.Save(args[1], TerminalCaptureFormat.Png);
					Console.WriteLine("cell {0}x{1}", terminal.TerminalFont.Width, terminal.TerminalFont.Height);
					Console.WriteLine(terminal.Screen.GetText());
					form.Close();
				};
				done.Start();
			}

			Application.Run(form);
			terminal.Dispose();
		}
	}
}

using Rebex;

namespace swhhl
{
	/// <summary>
	/// Writer sink whose level starts at Off and whose every write method discards its input,
	/// shared through Instance.
	/// </summary>
	internal class NullLog : LogWriterBase, yxnba
	{
		private NullLog()
		{
			base.Level = LogLevel.Off;
		}

		public void mlxoo(LogLevel level, string area, string message)
		{
		}

		public void acdbz(LogLevel level, string area, string message, byte[] buffer, int offset, int length)
		{
		}

		protected override void WriteMessage(string message)
		{
		}

		public static readonly NullLog Instance = new NullLog();
	}
}

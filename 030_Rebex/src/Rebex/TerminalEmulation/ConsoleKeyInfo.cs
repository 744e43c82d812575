using System;

namespace Rebex.TerminalEmulation
{
	public struct ConsoleKeyInfo
	{
		private char keyChar;

		private ConsoleKey key;

		private ConsoleModifiers modifiers;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConsoleKeyInfo"/> structure.
		/// </summary>
		public ConsoleKeyInfo(char keyChar, ConsoleKey key, bool shift, bool alt, bool control)
		{
			// Only key values from 0 to 255 are accepted; anything else throws before any field is
			// set.
			if ((int)key < 0 || (int)key > 255)
				throw new System.ArgumentOutOfRangeException("key", key, "Argument is out of range of valid values.");

			this.keyChar = keyChar;
			this.key = key;
			// Each modifier flag is combined with OR, so any mix of Shift, Alt and Control can be
			// represented.
			this.modifiers = 0;
			if (shift) this.modifiers |= ConsoleModifiers.Shift;
			if (alt) this.modifiers |= ConsoleModifiers.Alt;
			if (control) this.modifiers |= ConsoleModifiers.Control;
		}

		/// <summary>
		/// Gets the <see cref="Rebex.TerminalEmulation.ConsoleKey"/> constant for the key
		/// pressed. 
		/// </summary>
		public ConsoleKey Key
		{
			get { return this.key; }
		}

		/// <summary>
		/// Gets the character represented by the current <see
		/// cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> object.
		/// </summary>
		public char KeyChar
		{
			get { return this.keyChar; }
		}

		/// <summary>
		/// Gets a bitwise combination of <see
		/// cref="Rebex.TerminalEmulation.ConsoleModifiers"/> values that
		/// specifies which modifier keys (SHIFT, ALT, and CTRL) were pressed
		/// when the key was pressed.
		/// </summary>
		public ConsoleModifiers Modifiers
		{
			get { return this.modifiers; }
		}

		/// <summary>
		/// Determines whether two <see
		/// cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> objects have the
		/// same value.
		/// </summary>
		/// <param name="a">
		/// The first <see cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> to
		/// compare.
		/// </param>
		/// <param name="b">
		/// The second <see cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> to
		/// compare.
		/// </param>
		/// <returns>true if the objects are equal, or false if they are
		/// not.</returns>
		public static bool operator ==(ConsoleKeyInfo a, ConsoleKeyInfo b)
		{
			if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
				return true;

			if (object.ReferenceEquals(a, null))
				return false;

			if (object.ReferenceEquals(b, null))
				return false;

			// Two keys are equal only when key, character and modifiers all match.
			if (a.key == b.key && a.keyChar == b.keyChar && a.modifiers == b.modifiers)
				return true;

			return false;
		}

		/// <summary>
		/// Determines whether two <see
		/// cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> objects have the
		/// same value.
		/// </summary>
		/// <param name="a">
		/// The first <see cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> to
		/// compare.
		/// </param>
		/// <param name="b">
		/// The second <see cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> to
		/// compare.
		/// </param>
		/// <returns>true if the objects are not equal, or false if they
		/// are.</returns>
		public static bool operator !=(ConsoleKeyInfo a, ConsoleKeyInfo b)
		{
			return !(a == b);
		}

		#region Object members

		/// <summary>
		/// Determines whether the specified object is a <see
		/// cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> and is equal to
		/// the current instance.
		/// </summary>
		/// <param name="obj">
		/// Another object to compare, or a null reference.
		/// </param>
		/// <returns>true if obj is a <see
		/// cref="Rebex.TerminalEmulation.ConsoleKeyInfo"/> and equal to the
		/// current instance; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			// Boxed values of other types, and null, are never equal to this instance.
			if (!(obj is ConsoleKeyInfo))
				return false;

			return this == (ConsoleKeyInfo)obj;
		}

		/// <summary>
		/// Returns a hash code for the current instance.
		/// </summary>
		/// <returns>A hash code for the current instance.</returns>
		public override int GetHashCode()
		{
			// The hash uses only the character. Instances that compare equal therefore share a
			// hash, though keys that differ only in key or modifiers collide.
			return this.keyChar.GetHashCode();
		}

		#endregion
	}
}

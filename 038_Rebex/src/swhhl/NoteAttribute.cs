/*
 * Attribute that takes a text argument, which its constructor discards, so it stores nothing.
 */
using System;

namespace swhhl
{
	internal class NoteAttribute : Attribute
	{
		public NoteAttribute(string text)
		{
		}
	}
}

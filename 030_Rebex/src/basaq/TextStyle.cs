namespace basaq
{
   /// <summary>
   /// Text styles as bit values; None is zero and the others can be OR-ed together.
   /// </summary>
   internal enum TextStyle
   {
      None = 0,
      Bold = 1,
      Dim = 2,
      Italic = 4,
      Underline = 8,
      Blink = 16,
      Inverse = 32,
   }
}

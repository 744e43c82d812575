namespace basaq
{
   /// <summary>
   /// Operation kinds, from None at zero through Close at five.
   /// </summary>
   internal enum TerminalOperation
   {
      None = 0,
      Read = 1,
      Write = 2,
      Resize = 3,
      Scroll = 4,
      Close = 5,
   }
}

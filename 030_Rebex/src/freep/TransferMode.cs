namespace freep
{
   /// <summary>
   /// Specifies transfer mode.
   /// </summary>
   internal enum TransferMode
   {
      /// <summary>
      /// Specifies binary transfer mode (preserves byte information).
      /// </summary>
      Binary,

      /// <summary>
      /// Specifies ASCII transfer mode (translates newline characters).
      /// </summary>
      Ascii,

      /// <summary>
      /// Allows sender or receiver to automatically select between 
      /// binary and ASCII transfer mode according to file contents.
      /// </summary>
      Auto
   }
}

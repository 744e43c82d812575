namespace basaq
{
   /// <summary>
   /// Selection modes; None is zero and so the default, then Normal and Block.
   /// </summary>
   internal enum SelectionMode
   {
      None = 0,
      Normal = 1,
      Block = 2,
   }
}

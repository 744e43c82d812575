/*
 * Drawing contract: invalidate a rectangle, or draw text at a row and column with a style,
 * foreground and background.
 */
namespace basaq
{
   using System.Drawing;

   internal interface IScreenRenderer
   {
      void Invalidate(Rectangle area);
      void DrawText(int row, int column, int length, htjha text, TextStyle style, abheb foreground, abheb background);
   }
}

/*
 * Read-only width and height pair; implementers decide how each is produced.
 */
namespace basaq
{
   internal interface IDimensions
   {
      int Width{get;}
      int Height{get;}
   }
}

/*
 * Callback contract whose implementers receive a screen change passed as an emqpp value.
 */
namespace basaq
{
   internal interface IScreenListener
   {
      void OnScreenChanged(emqpp change);
   }
}

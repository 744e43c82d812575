/*
 * Item exposing a Name, a description string and a revaf value.
 */
namespace cwyxj
{
    internal interface INamedItem
  {
    string Name
    {
      get;
    }

    string GetDescription();

    revaf GetValue();
  }
}

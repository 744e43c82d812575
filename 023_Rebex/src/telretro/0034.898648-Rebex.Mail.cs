/*
 * Adds an abstract GetItem to wsewi and passes parent and settings unchanged to the base
 * constructor.
 */
namespace telretro
{
abstract class ItemSourceBase : wsewi
{
public abstract pvomw GetItem();

public ItemSourceBase(obdgl parent, wxjzl settings) : base(parent, settings)
{
}
}
}

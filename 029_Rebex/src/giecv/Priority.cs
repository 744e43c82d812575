/*
 * Three priority levels whose numeric order puts Low below Normal and Normal below High.
 */
namespace giecv
{
internal enum Priority
{
   Low = 0 ,
   Normal = 1 ,
   High = 2 ,
}
}

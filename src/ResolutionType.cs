/*
 * Lists three resolution modes: Auto, Default and UserSet.
 */
namespace Cleaner
{
  public  enum ResolutionType
    {
        Auto,
        Default,
        UserSet
    }
}

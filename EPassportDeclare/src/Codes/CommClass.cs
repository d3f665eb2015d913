/*
 * Declares a three-value enum naming Debug, Release or both builds.
 */
namespace EPassportDeclare.Codes
{
    public enum WriteOnVersion
    {
        Debug = 0,
        Release,
        All
    }   
}

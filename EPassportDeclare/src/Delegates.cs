/*
 * Declares delegates for looking up an index by string and for old-to-new value updates.
 */
namespace EPassportDeclare
{
    public delegate int GetMemberIndex(string strValue);

    public delegate void UpdateFloader(string strOld, string strNew);

    public delegate void UpdateIndextable(string oldValue, string newValue);
}

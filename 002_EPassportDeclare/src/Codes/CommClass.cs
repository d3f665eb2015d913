namespace EPassportDeclare.Codes
{
    /// <summary>
    /// 创建周期(1日，2月，3，年，4指定次数)
    /// </summary>
    public enum CreateCycleType
    {
        Day = 1,
        Month,
        Year,
        UnCycle
    }
    public enum WriteOnVersion
    {
        Debug = 0,
        Release,
        All
    }   
}

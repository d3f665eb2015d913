using System;

namespace EPassportDeclare.Codes
{
    /// <summary>
    /// Prompt texts for the validation, save and print message boxes. Static field initializers run
    /// in declaration order. NOWYEAR must therefore stay above INVALIDFORMAT and
    /// GroupUnitINVALIDFORMAT: if it moves below them, their example text is built while NOWYEAR is
    /// still null, so the year is left out. Both messages copy the year once, when the class is
    /// first used. They keep that year even if NOWYEAR is reassigned or the process keeps running
    /// into a new year. For example, in 2024 they read "[2024]3899号". NOWYEAR itself is not
    /// readonly, so it can be changed, but neither message picks up the change.
    /// </summary>
    public class AppConstant
    {
        /// <summary>
        /// 弹出框标题
        /// </summary>
        public static readonly string TIPTITLE = "提示";
        /// <summary>
        /// 保存团组成功
        /// </summary>
        public static readonly string SAVEGROUPSUCCESS = "保存团组信息成功";
        /// <summary>
        /// 添加国家时，国家列表不能为空
        /// </summary>
        public static readonly string ADDCOUNTRYREQUIRED = "请将选择的国家添加到列表中";
        /// <summary>
        /// 保存团组失败
        /// </summary>
        public static readonly string SAVEGROUPFAIL = "保存团组信息失败";
        /// <summary>
        /// 请先添加团组信息
        /// </summary>
        public static readonly string GROUPFIRSTADD = "请先添加团组信息";
        /// <summary>
        /// 请先设置单位编号和单位名称后再保存团组信息
        /// </summary>
        public static readonly string DEPARTMENTNULL = "请先设置单位编号和单位名称后再保存团组信息";
        /// <summary>
        /// 当前团组未保存
        /// </summary>
        public static readonly string GROUPMSNOTSAVE = "当前团组信息未保存";
        /// <summary>
        /// 当前团组信息已保存
        /// </summary>
        public static readonly string GROUPMSSAVED = "当前团组信息已保存";
        /// <summary>
        /// 没有团组信息
        /// </summary>
        public static readonly string NOGROUPMSG = "当前无团组信息";
        /// <summary>
        /// 已经加载团组
        /// </summary>
        public static readonly string GROUPLOADED = "已经加载团组";
        /// <summary>
        /// 请先填写团组信息
        /// </summary>
        public static readonly string EDITGROUP = "请先填写团组信息";
        /// <summary>
        /// 删除国家
        /// </summary>
        public static readonly string SELECTDELCOUNTRY = "请选择要删除的国家";
        /// <summary>
        /// 国家已存在
        /// </summary>
        public static readonly string COUNTRYEXIST = "您选择的国家中列表中已经存在";
        /// <summary>
        /// 打开团组信息
        /// </summary>
        public static readonly string SELECTCOUNTRYINFO = "请先选择一个团组信息bin文件";
        /// <summary>
        /// 前缀错误
        /// </summary>
        public static readonly string ApprovalPrefixErrorMsg = "您输入的前缀不正确，请选择系统已设置的前缀！";
        /// <summary>
        /// 删除个人信息
        /// </summary>
        public static readonly string DELETEPERSONFIRST = "请先删除团组成员后再修改团组人数";
        /// <summary>
        /// 保存团组信息
        /// </summary>
        public static readonly string GROUPINFOFIRST = "请先保存团组信息";
        /// <summary>
        /// 提示选择个人信息
        /// </summary>
        public static readonly string PROMPTSELECTPERSON = "请先点击成员列表选择个人信息";
        /// <summary>
        /// 选择个人信息
        /// </summary>
        public static readonly string SELECTPERSON = "请选择要打印的个人信息";
        /// <summary>
        /// 保存个人信息成功
        /// </summary>
        public static readonly string SAVEPERSONSUCCESS = "保存个人信息成功";
        /// <summary>
        /// 保存个人信息失败
        /// </summary>
        public static readonly string SAVEPERSONFAIL = "保存个人信息失败";
        /// <summary>
        /// 删除个人信息成功
        /// </summary>
        public static readonly string DELETEPERSONSUCCESS = "删除个人信息成功";
        /// <summary>
        /// 删除个人信息失败
        /// </summary>
        public static readonly string DELETEPERSONFAIL = "删除个人信息失败";
        /// <summary>
        /// 个人信息必须为bin文件
        /// </summary>
        public static readonly string PERSONALINFOREQUIRED = "请先选择一个个人信息bin文件";
        /// <summary>
        /// 分隔符
        /// </summary>
        public static readonly string MINORITY = "·";
        /// <summary>
        /// 分隔符
        /// </summary>
        public static readonly string MINORITYPinYin = "-";
        /// <summary>
        /// 必填提示
        /// </summary>
        public static readonly string INFOREQUIRED = "必须填写";
        /// <summary>
        /// 必须为大于0的整数
        /// </summary>
        public static readonly string INTREQUIRED = "必须为大于零的整数";
        /// <summary>
        /// 已选国家列表不能为空
        /// </summary>
        public static readonly string ADDCOUNTRYMSG = "已选国家列表不能为空";
        /// <summary>
        /// 获取现在时间
        /// </summary>
        public static string NOWYEAR = DateTime.Now.Year.ToString();
        /// <summary>
        /// 格式验证
        /// </summary>
        public static readonly string INVALIDFORMAT = "格式错误\r\n正确填写格式为“[年份]整数号”，例如“[" + NOWYEAR + "]3899号”或者“[" + NOWYEAR + "]3899”";
        /// <summary>
        /// 格式验证
        /// </summary>
        public static readonly string GroupUnitINVALIDFORMAT = "格式错误\r\n正确填写格式为“批件号前缀[年份]整数号”，例如“×××[" + NOWYEAR + "]3899号”或者“×××[" + NOWYEAR + "]3899”";
        /// <summary>
        /// 姓和名输入长度设置
        /// </summary>
        public static readonly string NAMELENGTHERROR = "姓和名的总长度不能超过50";
        /// <summary>
        /// 姓和名拼音输入长度设置
        /// </summary>
        public static readonly string PINYINLENGTHERROR = "姓拼音和名拼音的总长度不能超过50";
        /// <summary>
        /// 证件号验证
        /// </summary>
        public static readonly string IDERROR = "证件号码不合法";
        /// <summary>
        /// 打印多个文件提示
        /// </summary>
        public static readonly string PRIINTTIPMUTIFILE = "生成文档成功，是否继续打印个人信息？";
        /// <summary>
        /// 打印单个文件提示
        /// </summary>
        public static readonly string PRIINTTIPSINGLEFILE = "生成文档成功，是否继续打印个人信息？";
        /// <summary>
        /// 单位信息设置成功
        /// </summary>
        public static readonly string COMPNAYSETTINGSUCCESS = "设置成功";
        /// <summary>
        /// 单位信息设置失败
        /// </summary>
        public static readonly string COMPNAYSETTINGFAIL = "设置失败";
        /// <summary>
        /// 打印团组成功
        /// </summary>
        public static readonly string PRINTGROUPSUCCESS = "已成功发送团组信息到打印机";
        /// <summary>
        /// 打印团组失败
        /// </summary>
        public static readonly string PRINTGROUPFAIL = "自动保存团组信息失败，请手动保存团组信息后重试";
        /// <summary>
        /// 打印个人成功
        /// </summary>
        public static readonly string PRINTPERSONSUCCESS = "已成功发送团组成员信息到打印机";
        /// <summary>
        /// 打印所有团组成员成功
        /// </summary>
        public static readonly string PRINTALLPERSONSUCCESS = "已成功发送所有团组成员信息到打印机";
        /// <summary>
        /// 打印所有团组成员失败
        /// </summary>
        public static readonly string PRINTALLPERSONFAIL = "打印所有团组成员信息失败";
        /// <summary>
        /// 打印前需先添加团组成员
        /// </summary>
        public static readonly string PRINTALLPERSONEARLY = "请先添加团组成员信息后再打印";
        /// <summary>
        /// 申报人人数超出
        /// </summary>
        public static readonly string PERSONAMOUNTOVERFLOW = "团组成员人数不能超过团组总人数";
        /// <summary>
        /// 申报人数小于批文人数
        /// </summary>
        public static readonly string PERSONAMOUNTOVERFLOWSMALL = "团组总人数不能少于团组成员人数";
        /// <summary>
        /// 初始化失败提示
        /// </summary>
        public static readonly string INITFAILMSG = "设备初始化失败，不可以打印文件！";
        /// <summary>
        /// Unlike the readonly prompt fields above, this value is assignable. Any code can
        /// overwrite it at run time.
        /// </summary>
        public static string CANCEL = "Cancel";

    }
}

/*
 * Wraps a native library's registration, encryption, decryption, signing and table drawing or
 * printing entry points, and adds managed helpers over them. The string overload of Encrypt turns
 * text into bytes with GlobalHelper.Encoding, while the object overload serializes with
 * BinaryFormatter. Both pass the bytes to the native Encrypt with a buffer 16 bytes larger and
 * keep only the length it returns. They answer "0," plus Base64 on success, "-2" when the native
 * call returns zero or less, or "-1" on an exception. Decrypt reverses the object path, from
 * Base64 through native decryption to BinaryFormatter, and returns null on any failure.
 */
using System; 
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary; 

namespace EPassportDeclare.Codes
{
    class EPassportInfoCore
    {
        /// <summary>
        /// Kept private; callers reach it through Registe, which builds the comma-joined product
        /// string first.
        /// </summary>
        [DllImport("EPassportInfoCore.dll", EntryPoint = "Register")]
        static extern string Register(string strProductInfo, string strKey);
        [DllImport("EPassportInfoCore.dll", EntryPoint = "Encrypt")]
        public static extern int Encrypt(byte[] bytPlainText, int iPlainTextLen, byte[] bytCipherText);	//加密后的字节数组必须大于明文的字节数组	
        [DllImport("EPassportInfoCore.dll", EntryPoint = "Decrypt")]
        public static extern int Decrypt(byte[] bytCipherText, int iCipherTextLen, byte[] bytPlainText);	//解密后的明文数组必须大于密文
        [DllImport("EPassportInfoCore.dll", EntryPoint = "Sign")]
        public static extern int Sign(string strPlainText, int iPlainTextLen, byte[] bytSignData);



        /// <summary>
        /// Both drawing calls take a "2|&lt;base64&gt;|&lt;sign&gt;|" string and a device-context
        /// handle; PrintHelper treats a return of "0" as success and any other string as an error
        /// message to show.
        /// </summary>
        [DllImport("EPassportInfoCore.dll", EntryPoint = "DrawGroupTable")]
        public static extern string DrawGroupTable(string strGroupInfo, IntPtr hdc);
        [DllImport("EPassportInfoCore.dll", EntryPoint = "DrawPersonTable")]
        public static extern string DrawPersonTable(string strPersonInfo, IntPtr hdc);
        [DllImport("EPassportInfoCore.dll", EntryPoint = "PrintGroupInfo")]
        public static extern string PrintGroupInfo(string strGroupInfo, int iPrintFlag);
        [DllImport("EPassportInfoCore.dll", EntryPoint = "PrintPersonInfo")]
        public static extern string PrintPersonInfo(string strPersonInfo, int iPrintFlag);


        [DllImport("EPassportInfoCore.dll", EntryPoint = "GetErrorMessage")]
        public static extern string GetErrorMessage(string strErrorCode);
        /// <summary>
        /// 【注册部门信息】
        /// </summary>
        /// <returns></returns>
        public static string Registe(string strUnitCode, string strUnitName, string strSubUnitCode, string strSubUnitName, string strKey)
        {
            // Fields are joined with commas, e.g. "A1", "Unit", "B2", "Sub" give "A1,Unit,B2,Sub".
            string strProductInfo = strUnitCode + "," + strUnitName + "," + strSubUnitCode + "," + strSubUnitName;
            string strRegitstRet = Register(strProductInfo, strKey);
            return strRegitstRet;
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="strPlainText"></param>
        /// <returns></returns>
        public static string Encrypt(string strPlainText)
        {
            try
            {
                byte[] bytPlainText = GlobalHelper.Encoding.GetBytes(strPlainText);
                // The 16 spare bytes keep the cipher buffer larger than the plaintext, as the
                // native call requires; 10 plaintext bytes get a 26-byte buffer.
                byte[] bytCipherText  =new byte[bytPlainText.Length + 16];
                int iRet = Encrypt(bytPlainText, bytPlainText.Length, bytCipherText);
                // The native call returns the cipher length, so only that prefix is copied,
                // keeping the unused tail of the buffer out of the Base64 text.
                if (iRet > 0)
                {
                    byte[] bytret = new byte[iRet];
                    Array.Copy(bytCipherText,0,bytret,0,iRet);
                    // Success is marked by the "0," prefix, so callers must tell "0,<base64>"
                    // apart from "-2" and "-1" before using the text.
                    return "0," + Convert.ToBase64String(bytret);
                }
                else
                {
                    GlobalHelper.ErrorLog.WriteLine("EPassportInfoCore.Encrypt", "加密失败");
                    return "-2";
                }
            }
            catch (Exception e)
            {
                GlobalHelper.ErrorLog.WriteLine("EPassportInfoCore.Encrypt", e.Message);
                return "-1";
            }
        }
        /// <summary>
        /// 将对象加密为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string Encrypt(object obj)
        {
            try
            {
                // Serialize throws if obj's type is not serializable, and that case returns "-1".
                BinaryFormatter bf = new BinaryFormatter();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                bf.Serialize(ms, obj);
                byte[] bytPlainText = ms.GetBuffer();
                byte[] bytCipherText = new byte[bytPlainText.Length + 16];
                int iRet = Encrypt(bytPlainText, bytPlainText.Length, bytCipherText);
                if (iRet > 0)
                {
                    byte[] bytret = new byte[iRet];
                    Array.Copy(bytCipherText, 0, bytret, 0, iRet);
                    return "0," + Convert.ToBase64String(bytret);
                }
                else
                {
                    GlobalHelper.ErrorLog.WriteLine("EPassportInfoCore.Encrypt", "加密失败");
                    return "-2";
                }
            }
            catch (Exception e)
            {
                GlobalHelper.ErrorLog.WriteLine("EPassportInfoCore.Encrypt", e.Message);
                return "-1";
            }
        }
        /// <summary>
        /// 对密文解密
        /// </summary>
        /// <param name="strCipherText"></param>
        /// <returns></returns>
        public static object Decrypt(string strCipherText)
        {
            try
            {
                // Takes bare Base64 text, so the "0," prefix from Encrypt has to be removed first;
                // a comma is not a Base64 character and FromBase64String would throw, giving null.
                byte[] bytCipherText = Convert.FromBase64String(strCipherText);
                // The 100 spare bytes keep the plaintext buffer larger than the ciphertext, as the
                // native Decrypt requires.
                byte[] bytPlainText = new byte[bytCipherText.Length + 100];
                int iRet = Decrypt(bytCipherText, bytCipherText.Length, bytPlainText);
                if (iRet > 0)
                {
                    byte[] bytret = new byte[iRet];
                    Array.Copy(bytPlainText, 0, bytret, 0, iRet);
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bytret);
                    BinaryFormatter bf = new BinaryFormatter();
                    // Returns the object graph as object; callers cast it back to the type they
                    // passed to Encrypt(object).
                    return bf.Deserialize(ms);
                }
                else
                {
                    GlobalHelper.ErrorLog.WriteLine("EPassportInfoCore.Decrypt", "解密失败");
                    // Native failure and exceptions both return null after logging, so callers
                    // cannot tell the two apart.
                    return null;
                }
            }
            catch (Exception e)
            {
                GlobalHelper.ErrorLog.WriteLine("EPassportInfoCore.Decrypt", e.Message);
                return null;
            }
        }        
    }
}

namespace EPassportDeclare.Codes
{
    /// <summary>
    /// 联系人对象
    /// </summary>
    class Contacter
    {
        /// <summary>
        /// Read-only pair of a contact person's name and phone number; both are fixed when the
        /// object is built.
        /// </summary>
        string _strName = string.Empty;
        string _strTel = string.Empty;
        /// <summary>
        ///联系人
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strTel"></param>
        public Contacter(string strName, string strTel)
        {
            this._strName = strName;
            this._strTel = strTel;
        }

        /// <summary>
        /// 联系人
        /// </summary>
        public string PersonName
        {
            get { return _strName; }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string Tel
        {
            get { return _strTel; }
        }

    }
}

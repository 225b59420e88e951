/*
 * Holds one record of text, nullable numbers and a byte array. Each public property's getter
 * returns its private _G_ field, and its setter stores the value as given, with no check or
 * conversion. No property reads or changes another, so values can be assigned in any order and
 * each stays independent. There is no constructor or initialiser, and every backing field is a
 * reference type or a Nullable type. A new instance therefore reports null for every property
 * until a caller assigns it.
 */
using System;

namespace ClassLibrary1
{
    public class organizes
    {
        /// <summary>
        /// Backing field for uuid. Like every _G_ field in this class, only its matching property
        /// touches it.
        /// </summary>
        private string _G_UUID;

        public string uuid
        {
            get { return _G_UUID; }
            set { _G_UUID = value; }
        }

        private string _G_CD;

        public string cd
        {
            get { return _G_CD; }
            set { _G_CD = value; }
        }

        private string _G_NAME;

        public string name
        {
            get { return _G_NAME; }
            set { _G_NAME = value; }
        }
        private string _G_PRINTHEAD;

        public string printhead
        {
            get { return _G_PRINTHEAD; }
            set { _G_PRINTHEAD = value; }
        }

        private string _G_SHORT;

        public string @short
        {
            get { return _G_SHORT; }
            set { _G_SHORT = value; }
        }

        private string _G_PORT_TYPE_CD;

        public string port_type_cd
        {
            get { return _G_PORT_TYPE_CD; }
            set { _G_PORT_TYPE_CD = value; }
        }
        private string _G_ENGLISH;

        public string english
        {
            get { return _G_ENGLISH; }
            set { _G_ENGLISH = value; }
        }
        /// <summary>
        /// parent_id and tree_path are separate strings. Setting one never updates the other, so
        /// any agreement between them is kept only by the code that assigns them.
        /// </summary>
        private string _G_PARENT_ID;

        public string parent_id
        {
            get { return _G_PARENT_ID; }
            set { _G_PARENT_ID = value; }
        }
        private string _G_LICENSE_NO;

        public string license_no
        {
            get { return _G_LICENSE_NO; }
            set { _G_LICENSE_NO = value; }
        }
        private string _G_TAX_NO;

        public string tax_no
        {
            get { return _G_TAX_NO; }
            set { _G_TAX_NO = value; }
        }
        private string _G_HS_NO;

        public string hs_no
        {
            get { return _G_HS_NO; }
            set { _G_HS_NO = value; }
        }
        private string _G_PRE_HS_NO;

        public string pre_hs_no
        {
            get { return _G_PRE_HS_NO; }
            set { _G_PRE_HS_NO = value; }
        }
        private string _G_INSPECT_NO;

        public string inspect_no
        {
            get { return _G_INSPECT_NO; }
            set { _G_INSPECT_NO = value; }
        }
        private string _G_LEGAL_MAN;

        public string legal_man
        {
            get { return _G_LEGAL_MAN; }
            set { _G_LEGAL_MAN = value; }
        }
        private string _G_ADDRESS;

        public string address
        {
            get { return _G_ADDRESS; }
            set { _G_ADDRESS = value; }
        }
        private string _G_TEL;

        public string tel
        {
            get { return _G_TEL; }
            set { _G_TEL = value; }
        }
        private string _G_FAX;

        public string fax
        {
            get { return _G_FAX; }
            set { _G_FAX = value; }
        }
        private string _G_WEBSITE;

        public string website
        {
            get { return _G_WEBSITE; }
            set { _G_WEBSITE = value; }
        }
        private string _G_EMAIL;

        public string email
        {
            get { return _G_EMAIL; }
            set { _G_EMAIL = value; }
        }
        private string _G_BANK;

        public string bank
        {
            get { return _G_BANK; }
            set { _G_BANK = value; }
        }
        private string _G_ACCOUNT;

        public string account
        {
            get { return _G_ACCOUNT; }
            set { _G_ACCOUNT = value; }
        }
        private string _G_TREE_PATH;

        public string tree_path
        {
            get { return _G_TREE_PATH; }
            set { _G_TREE_PATH = value; }
        }
        /// <summary>
        /// Nullable&lt;short&gt; allows null, meaning never set, or any short value. The setter
        /// does not limit it to 0 or 1, so storing 2 or -5 keeps 2 or -5.
        /// </summary>
        private Nullable<short> _G_MAIN_YN;

        public Nullable<short> main_yn
        {
            get { return _G_MAIN_YN; }
            set { _G_MAIN_YN = value; }
        }
        /// <summary>
        /// Same rules as main_yn: null until assigned, and any short value is accepted unchanged.
        /// </summary>
        private Nullable<short> _G_STOP_YN;

        public Nullable<short> stop_yn
        {
            get { return _G_STOP_YN; }
            set { _G_STOP_YN = value; }
        }
        private string _G_PLATFORM;

        public string platform
        {
            get { return _G_PLATFORM; }
            set { _G_PLATFORM = value; }
        }
        private string _G_PTNAME;

        public string ptname
        {
            get { return _G_PTNAME; }
            set { _G_PTNAME = value; }
        }

        /// <summary>
        /// Kept as plain text like the other string members. Nothing here transforms, hides or
        /// checks the value.
        /// </summary>
        private string _G_PTWORD;

        public string ptword
        {
            get { return _G_PTWORD; }
            set { _G_PTWORD = value; }
        }
        private string _G_SHOW_NAME;

        public string show_name
        {
            get { return _G_SHOW_NAME; }
            set { _G_SHOW_NAME = value; }
        }
        /// <summary>
        /// The setter keeps the array reference it receives, and the getter returns that same
        /// reference. Changing bytes in the caller's array after assignment changes logo as well,
        /// and assigning null stores null.
        /// </summary>
        private byte[] _G_LOGO;

        public byte[] logo
        {
            get { return _G_LOGO; }
            set { _G_LOGO = value; }
        }
        private string _G_PORT_NO;

        public string port_no
        {
            get { return _G_PORT_NO; }
            set { _G_PORT_NO = value; }
        }
        private string _G_TRANSMODE_NO;

        public string transmode_no
        {
            get { return _G_TRANSMODE_NO; }
            set { _G_TRANSMODE_NO = value; }
        }
        private string _G_ACCOM_NO;

        public string accom_no
        {
            get { return _G_ACCOM_NO; }
            set { _G_ACCOM_NO = value; }
        }
        private string _G_M_GSJ;

        public string m_gsj
        {
            get { return _G_M_GSJ; }
            set { _G_M_GSJ = value; }
        }
        private string _G_M_SWJ;

        public string m_swj
        {
            get { return _G_M_SWJ; }
            set { _G_M_SWJ = value; }
        }
        private string _G_JS_BANK;

        public string js_bank
        {
            get { return _G_JS_BANK; }
            set { _G_JS_BANK = value; }
        }
        private string _G_JS_ACCOUNT;

        public string js_account
        {
            get { return _G_JS_ACCOUNT; }
            set { _G_JS_ACCOUNT = value; }
        }
        /// <summary>
        /// decimal holds exact base-10 values, so 0.1 is stored as exactly 0.1 rather than a binary
        /// approximation. null means no value has been set.
        /// </summary>
        private Nullable<decimal> _G_CHACUO_NORM;

        public Nullable<decimal> chacuo_norm
        {
            get { return _G_CHACUO_NORM; }
            set { _G_CHACUO_NORM = value; }
        }
        private string _G_QPSERVER;

        public string qpserver
        {
            get { return _G_QPSERVER; }
            set { _G_QPSERVER = value; }
        }
        private string _G_DEPT_NAME;

        public string dept_name
        {
            get { return _G_DEPT_NAME; }
            set { _G_DEPT_NAME = value; }
        }
        private string _G_TAG;

        public string tag
        {
            get { return _G_TAG; }
            set { _G_TAG = value; }
        }
        /// <summary>
        /// Nullable&lt;int&gt;, so unset records give null. When sorting on it,
        /// Comparer&lt;int?&gt;.Default places null before every number, including negative ones.
        /// </summary>
        private Nullable<int> _G_SHOW_SORT;

        public Nullable<int> show_sort
        {
            get { return _G_SHOW_SORT; }
            set { _G_SHOW_SORT = value; }
        }



    }
}

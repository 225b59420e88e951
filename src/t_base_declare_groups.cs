/*
 * Holds one record of properties, each reading and writing its own private _G_ field with no
 * checks. Every member except id starts as null on a new instance.
 */
using System;

namespace ClassLibrary1
{
    public class t_base_declare_groups
    {
        /// <summary>
        /// id is a plain int, so an unassigned instance reports 0, which cannot be told apart from
        /// a stored 0.
        /// </summary>
        private int _G_ID;

        public int id
        {
            get { return _G_ID; }
            set { _G_ID = value; }
        }
        private string _G_ORG_ID;

        public string org_id
        {
            get { return _G_ORG_ID; }
            set { _G_ORG_ID = value; }
        }
        private string _G_NAME;

        public string name
        {
            get { return _G_NAME; }
            set { _G_NAME = value; }
        }
        private string _G_VCH_DESCRIBE;

        public string vch_describe
        {
            get { return _G_VCH_DESCRIBE; }
            set { _G_VCH_DESCRIBE = value; }
        }
        private Nullable<int> _G_CH_STORE;

        public Nullable<int> ch_store
        {
            get { return _G_CH_STORE; }
            set { _G_CH_STORE = value; }
        }
        /// <summary>
        /// customer_id is Nullable&lt;int&gt; while org_id is string. Neither is checked against
        /// anything when it is set.
        /// </summary>
        private Nullable<int> _G_CUSTOMER_ID;

        public Nullable<int> customer_id
        {
            get { return _G_CUSTOMER_ID; }
            set { _G_CUSTOMER_ID = value; }
        }
        private string _G_SHIPPER_NO;

        public string shipper_no
        {
            get { return _G_SHIPPER_NO; }
            set { _G_SHIPPER_NO = value; }
        }
        /// <summary>
        /// zx_yn and jk_zx_yn are Nullable&lt;int&gt;, while stop_yn is Nullable&lt;short&gt;.
        /// Copying one of these into stop_yn needs an explicit cast, and values outside -32768 to
        /// 32767 do not survive it.
        /// </summary>
        private Nullable<int> _G_ZX_YN;

        public Nullable<int> zx_yn
        {
            get { return _G_ZX_YN; }
            set { _G_ZX_YN = value; }
        }
        private string _G_ENTRY_TYPE;

        public string entry_type
        {
            get { return _G_ENTRY_TYPE; }
            set { _G_ENTRY_TYPE = value; }
        }
        private Nullable<int> _G_JK_ZX_YN;

        public Nullable<int> jk_zx_yn
        {
            get { return _G_JK_ZX_YN; }
            set { _G_JK_ZX_YN = value; }
        }
        private string _G_JK_ENTRY_TYPE;

        public string jk_entry_type
        {
            get { return _G_JK_ENTRY_TYPE; }
            set { _G_JK_ENTRY_TYPE = value; }
        }
        private Nullable<short> _G_STOP_YN;

        public Nullable<short> stop_yn
        {
            get { return _G_STOP_YN; }
            set { _G_STOP_YN = value; }
        }
        /// <summary>
        /// zucode and qpserver are free text, and an empty string is kept as empty, not turned into
        /// null.
        /// </summary>
        private string _G_ZUCODE;

        public string zucode
        {
            get { return _G_ZUCODE; }
            set { _G_ZUCODE = value; }
        }
        private string _G_QPSERVER;

        public string qpserver
        {
            get { return _G_QPSERVER; }
            set { _G_QPSERVER = value; }
        }

    }
}

/*
 * Holds one record of properties, each over its own private _G_ field, with no validation. id is a
 * plain int that starts at 0, and every other member starts as null.
 */
using System;

namespace ClassLibrary1
{
    public class t_base_objs
    {
        private int _G_ID;

        public int id
        {
            get { return _G_ID; }
            set { _G_ID = value; }
        }
        /// <summary>
        /// zclass_id is Nullable&lt;int&gt; while org_id is string, so the two use different value
        /// types and are set independently.
        /// </summary>
        private Nullable<int> _G_ZCLASS_ID;

        public Nullable<int> zclass_id
        {
            get { return _G_ZCLASS_ID; }
            set { _G_ZCLASS_ID = value; }
        }
        private string _G_ORG_ID;

        public string org_id
        {
            get { return _G_ORG_ID; }
            set { _G_ORG_ID = value; }
        }
        private string _G_ZUSORT;

        public string zusort
        {
            get { return _G_ZUSORT; }
            set { _G_ZUSORT = value; }
        }
        private string _G_ZUCODE;

        public string zucode
        {
            get { return _G_ZUCODE; }
            set { _G_ZUCODE = value; }
        }
        private string _G_ZNAMEC;

        public string znamec
        {
            get { return _G_ZNAMEC; }
            set { _G_ZNAMEC = value; }
        }
        private string _G_SHORT;

        public string @short
        {
            get { return _G_SHORT; }
            set { _G_SHORT = value; }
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
        private string _G_ADDRESS;

        public string address
        {
            get { return _G_ADDRESS; }
            set { _G_ADDRESS = value; }
        }
        /// <summary>
        /// linkman, linkman_tel and linkman_fax are separate from tel and fax above. Setting one
        /// group never fills the other.
        /// </summary>
        private string _G_LINKMAN;

        public string linkman
        {
            get { return _G_LINKMAN; }
            set { _G_LINKMAN = value; }
        }
        private string _G_LINKMAN_TEL;

        public string linkman_tel
        {
            get { return _G_LINKMAN_TEL; }
            set { _G_LINKMAN_TEL = value; }
        }
        private string _G_LINKMAN_FAX;

        public string linkman_fax
        {
            get { return _G_LINKMAN_FAX; }
            set { _G_LINKMAN_FAX = value; }
        }
        /// <summary>
        /// created_by and created_dt are not filled in automatically. Both stay null until
        /// assigned, and created_dt keeps the DateTimeKind of the value it receives.
        /// </summary>
        private Nullable<int> _G_CREATED_BY;

        public Nullable<int> created_by
        {
            get { return _G_CREATED_BY; }
            set { _G_CREATED_BY = value; }
        }
        private Nullable<DateTime> _G_CREATED_DT;

        public Nullable<DateTime> created_dt
        {
            get { return _G_CREATED_DT; }
            set { _G_CREATED_DT = value; }
        }
        /// <summary>
        /// Any short value or null is accepted, not only 0 or 1.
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
        /// <summary>
        /// mai_name and mai_address are independent of name-like and address members above, and
        /// nothing copies between them.
        /// </summary>
        private string _G_MAI_NAME;

        public string mai_name
        {
            get { return _G_MAI_NAME; }
            set { _G_MAI_NAME = value; }
        }
        private string _G_MAI_ADDRESS;

        public string mai_address
        {
            get { return _G_MAI_ADDRESS; }
            set { _G_MAI_ADDRESS = value; }
        }

    }
}

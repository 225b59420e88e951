/*
 * Holds one record of properties backed by private _G_ fields, with no validation and no link
 * between values. id is a non-nullable int and defaults to 0, while the other members default to
 * null.
 */
using System;

namespace ClassLibrary1
{
    public class t_base_fees
    {
        /// <summary>
        /// Because id is a value type, 0 is what an unassigned instance shows, not null.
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
        private Nullable<int> _G_FEE_TYPE_ID;

        public Nullable<int> fee_type_id
        {
            get { return _G_FEE_TYPE_ID; }
            set { _G_FEE_TYPE_ID = value; }
        }
        private string _G_CATEGORY_CD;

        public string category_cd
        {
            get { return _G_CATEGORY_CD; }
            set { _G_CATEGORY_CD = value; }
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
        /// <summary>
        /// fee_obj_class_cd, fee_obj_field and fee_obj_name_field are independent strings. Nothing
        /// here resolves one against another or checks that they agree.
        /// </summary>
        private string _G_FEE_OBJ_CLASS_CD;

        public string fee_obj_class_cd
        {
            get { return _G_FEE_OBJ_CLASS_CD; }
            set { _G_FEE_OBJ_CLASS_CD = value; }
        }
        private string _G_FEE_OBJ_FIELD;

        public string fee_obj_field
        {
            get { return _G_FEE_OBJ_FIELD; }
            set { _G_FEE_OBJ_FIELD = value; }
        }
        private string _G_FEE_OBJ_NAME_FIELD;

        public string fee_obj_name_field
        {
            get { return _G_FEE_OBJ_NAME_FIELD; }
            set { _G_FEE_OBJ_NAME_FIELD = value; }
        }
        private string _G_FEE_RELATE_CD;

        public string fee_relate_cd
        {
            get { return _G_FEE_RELATE_CD; }
            set { _G_FEE_RELATE_CD = value; }
        }
        /// <summary>
        /// num_no accepts any int or null, with no range or uniqueness check.
        /// </summary>
        private Nullable<int> _G_NUM_NO;

        public Nullable<int> num_no
        {
            get { return _G_NUM_NO; }
            set { _G_NUM_NO = value; }
        }
        private Nullable<short> _G_STOP_YN;

        public Nullable<short> stop_yn
        {
            get { return _G_STOP_YN; }
            set { _G_STOP_YN = value; }
        }
        /// <summary>
        /// ports_no and fee_types are each a single string with no parsing, so any list format
        /// inside them is not checked here.
        /// </summary>
        private string _G_PORTS_NO;

        public string ports_no
        {
            get { return _G_PORTS_NO; }
            set { _G_PORTS_NO = value; }
        }
        private string _G_FEE_TYPES;

        public string fee_types
        {
            get { return _G_FEE_TYPES; }
            set { _G_FEE_TYPES = value; }
        }

    }
}

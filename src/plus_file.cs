/*
 * Holds one record as public properties over private _G_ fields, with no validation and no link
 * between the properties. Every field starts as null.
 */
using System;

namespace ClassLibrary1
{
    public class plus_file
    {
        private string _G_ID;

        public string id
        {
            get { return _G_ID; }
            set { _G_ID = value; }
        }
        private string _G_NAME;

        public string name
        {
            get { return _G_NAME; }
            set { _G_NAME = value; }
        }
        private string _G_TYPE;

        public string type
        {
            get { return _G_TYPE; }
            set { _G_TYPE = value; }
        }
        /// <summary>
        /// size is text, so numeric work on it needs parsing by the caller, and any string is
        /// accepted.
        /// </summary>
        private string _G_SIZE;

        public string size
        {
            get { return _G_SIZE; }
            set { _G_SIZE = value; }
        }
        private string _G_URL;

        public string url
        {
            get { return _G_URL; }
            set { _G_URL = value; }
        }
        private string _G_PID;

        public string pid
        {
            get { return _G_PID; }
            set { _G_PID = value; }
        }
        /// <summary>
        /// createdate and updatedate are never set automatically. Both stay null until assigned,
        /// and each keeps whatever DateTimeKind the assigned value carries.
        /// </summary>
        private Nullable<DateTime> _G_CREATEDATE;

        public Nullable<DateTime> createdate
        {
            get { return _G_CREATEDATE; }
            set { _G_CREATEDATE = value; }
        }
        private Nullable<DateTime> _G_UPDATEDATE;

        public Nullable<DateTime> updatedate
        {
            get { return _G_UPDATEDATE; }
            set { _G_UPDATEDATE = value; }
        }
        /// <summary>
        /// folder and num accept any int or null, with no range enforced.
        /// </summary>
        private Nullable<int> _G_FOLDER;

        public Nullable<int> folder
        {
            get { return _G_FOLDER; }
            set { _G_FOLDER = value; }
        }
        private Nullable<int> _G_NUM;

        public Nullable<int> num
        {
            get { return _G_NUM; }
            set { _G_NUM = value; }
        }




    }
}

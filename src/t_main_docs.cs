/*
 * Plain property bag for one document record; t_main_id and created_dt may stay null.
 */
using System;

namespace ClassLibrary1
{
    public partial class t_main_docs
    {
        public string uuid { get; set; }
        public Nullable<int> t_main_id { get; set; }
        public string note { get; set; }
        public string url { get; set; }
        public string doctype { get; set; }
        public Nullable<System.DateTime> created_dt { get; set; }
        /// <summary>
        /// Raw bytes; null unless assigned.
        /// </summary>
        public byte[] data { get; set; }
    }
}

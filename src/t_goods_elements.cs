/*
 * Holds an int id, two strings and nullable sort, need_yn and ver_ts values as plain properties
 * with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.Data.SqlClient;
using System.Security;
using Newtonsoft.Json;

namespace ClassLibrary1
{
    public class t_goods_elements
    {
        public int id { get; set; }
        public string goods_no { get; set; }
        public string znamec { get; set; }
        /// <summary>
        /// Nullable, so code that orders by sort must place null values itself.
        /// </summary>
        public Nullable<int> sort { get; set; }
        public Nullable<short> need_yn { get; set; }
        public Nullable<int> ver_ts { get; set; }
    }
}

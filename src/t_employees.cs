/*
 * Holds one record of mixed string, flag, reference and date values as plain public properties
 * with no logic or checks.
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
    public class t_employees
    {
        public int id { get; set; }
        public string org_id { get; set; }
        public string zucode { get; set; }
        public string znamec { get; set; }
        /// <summary>
        /// These three references are nullable ints, while org_id is a string.
        /// </summary>
        public Nullable<int> t_dept_id { get; set; }
        public Nullable<int> t_position_id { get; set; }
        public Nullable<int> t_declare_group_id { get; set; }
        public string tel { get; set; }
        public Nullable<short> user_yn { get; set; }
        public string pwd { get; set; }
        public Nullable<short> stop_yn { get; set; }
        /// <summary>
        /// The plain, bh and wj effect/stop date pairs are stored independently; nothing requires a
        /// stop date to follow its effect date or to be set.
        /// </summary>
        public Nullable<DateTime> effect_dt { get; set; }
        public Nullable<DateTime> stop_dt { get; set; }
        public Nullable<DateTime> bh_effect_dt { get; set; }
        public Nullable<DateTime> bh_stop_dt { get; set; }
        public Nullable<DateTime> wj_effect_dt { get; set; }
        public Nullable<DateTime> wj_stop_dt { get; set; }
        /// <summary>
        /// shouru_yn is a nullable int, while user_yn and stop_yn are nullable shorts.
        /// </summary>
        public Nullable<int> shouru_yn { get; set; }
        public string possub_no { get; set; }

    }
}

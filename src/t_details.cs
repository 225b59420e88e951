/*
 * Holds one detail record as a flat set of public auto-properties with no behaviour, validation or
 * attributes, so any code can read or set each value in any order. Most values are Nullable, so
 * null stays distinct from zero or false. Only id is a plain int and is 0 in a new instance, while
 * every string starts as null.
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
    public class t_details
    {
        public int id { get; set; }
        public Nullable<int> num_no { get; set; }
        public string container_type_no { get; set; }
        /// <summary>
        /// A nullable int, so a detail can exist without this value; nothing in this class checks
        /// it against any other record.
        /// </summary>
        public Nullable<int> t_main_id { get; set; }
        public string container_no { get; set; }
        public string fee_type { get; set; }
        public Nullable<short> fee_yn { get; set; }
        public string seal_no { get; set; }
        public Nullable<decimal> apply_cost { get; set; }
        public Nullable<decimal> scan_cost { get; set; }
        /// <summary>
        /// The check, check01, wharf and protect groups each hold a nullable short flag, decimal
        /// cost, int id and DateTime; setting one member of a group never sets the others.
        /// </summary>
        public Nullable<short> check_yn { get; set; }
        public Nullable<decimal> check_cost { get; set; }
        public Nullable<int> check_id { get; set; }
        public Nullable<DateTime> check_dt { get; set; }
        public Nullable<short> check01_yn { get; set; }
        public Nullable<decimal> check01_cost { get; set; }
        public Nullable<int> check01_id { get; set; }
        public Nullable<DateTime> check01_dt { get; set; }
        public Nullable<decimal> wharf_cost { get; set; }
        public Nullable<int> wharf_id { get; set; }
        public Nullable<short> wharf_yn { get; set; }
        public Nullable<DateTime> wharf_dt { get; set; }
        /// <summary>
        /// audit_yn and audit2_yn are nullable ints, unlike the short flags, so assigning them into
        /// a short needs an explicit cast.
        /// </summary>
        public Nullable<int> audit_yn { get; set; }
        public Nullable<int> audit_id { get; set; }
        public Nullable<DateTime> audit_dt { get; set; }
        public Nullable<decimal> protect_cost { get; set; }
        public Nullable<DateTime> protect_dt { get; set; }
        public Nullable<int> protect_id { get; set; }
        public Nullable<short> protect_yn { get; set; }
        public Nullable<int> audit2_yn { get; set; }
        public Nullable<int> audit2_id { get; set; }
        public Nullable<DateTime> audit2_dt { get; set; }
        /// <summary>
        /// The fc group has a flag, date and cost but no id.
        /// </summary>
        public Nullable<short> fc_yn { get; set; }
        public Nullable<DateTime> fc_dt { get; set; }
        public Nullable<decimal> fc_cost { get; set; }
        public Nullable<int> pt_yn { get; set; }
        /// <summary>
        /// These dates and the hgwz and gjwz strings are independent; no order between the dates is
        /// enforced.
        /// </summary>
        public Nullable<DateTime> hgtz_dt { get; set; }
        public Nullable<DateTime> sjtz_dt { get; set; }
        public Nullable<DateTime> hgdc_dt { get; set; }
        public Nullable<DateTime> gjdc_dt { get; set; }
        public string hgwz { get; set; }
        public string gjwz { get; set; }
        public Nullable<DateTime> hgwc_dt { get; set; }
        public Nullable<short> sanitate_yn { get; set; }
        public string order_no { get; set; }
        public string hgcy_name { get; set; }
    }
}

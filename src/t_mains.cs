/*
 * Holds one record's values as public auto-properties, with no constructor logic, validation or
 * behaviour of its own. Every member except id is either a string or a Nullable value type, so a
 * new instance starts with all of them null and id at 0. Values get in only through the setters,
 * for example via an object initializer, and come back exactly as stored. Related members such as
 * an _id and its matching _name, or a date and its _by field, are kept separately, so anything
 * that keeps them consistent must live in the calling code.
 */
using System;

namespace ClassLibrary1
{
    public class t_mains
    {
        /// <summary>
        /// id is a plain int, so an unset instance reads 0, and the type alone cannot tell "not
        /// assigned" apart from a real 0.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// org_id is a string, while most other identifiers here are Nullable&lt;int&gt;, so
        /// lookups and comparisons on it are string comparisons.
        /// </summary>
        public string org_id { get; set; }
        /// <summary>
        /// For Nullable&lt;int&gt; members, HasValue false means no value; reading .Value then
        /// throws InvalidOperationException, so GetValueOrDefault() or ?? is the safe read.
        /// </summary>
        public Nullable<int> t_arp_id { get; set; }
        public Nullable<int> bus_id { get; set; }
        public Nullable<int> declare_id { get; set; }
        public string entry_type { get; set; }
        public Nullable<int> status_id { get; set; }
        /// <summary>
        /// customer_id, customer_no and the two name strings are set one by one, so changing the id
        /// does not refresh the names.
        /// </summary>
        public Nullable<int> customer_id { get; set; }
        public string customer_no { get; set; }
        public string customer01_name { get; set; }
        public string customer_name { get; set; }
        public string cust_linkman { get; set; }
        public Nullable<int> wharf_customer_id { get; set; }
        public string wharf_customer_name { get; set; }
        public Nullable<int> protect_customer_id { get; set; }
        public string protect_customer_name { get; set; }
        public string records_no { get; set; }
        public string goods_name { get; set; }
        /// <summary>
        /// Comparing nullable dates with &lt; or &gt; gives false when either side is null, so
        /// indate_dt &lt; apply_dt is false, not an error, if apply_dt was never set.
        /// </summary>
        public Nullable<System.DateTime> indate_dt { get; set; }
        public Nullable<System.DateTime> apply_dt { get; set; }
        public string apply_no { get; set; }
        public string custom_apply_no { get; set; }
        public string unify_no { get; set; }
        public string verify_no { get; set; }
        public string barcode_no { get; set; }
        public Nullable<int> shipper_id { get; set; }
        public Nullable<int> consignee_id { get; set; }
        public string transmode_no { get; set; }
        public string shipper_no { get; set; }
        public string shipper_name { get; set; }
        public string consignee_no { get; set; }
        public string consignee_name { get; set; }
        public string transname { get; set; }
        public string cabin_no { get; set; }
        public string serial_no { get; set; }
        public string trade_no { get; set; }
        public string drawback_no { get; set; }
        public string imposemode_no { get; set; }
        public string remitmode_no { get; set; }
        /// <summary>
        /// Arithmetic on nullable decimals is lifted: freight + subscribe is null if either is
        /// null, so 100m plus a null subscribe yields null unless written as (subscribe ?? 0).
        /// </summary>
        public Nullable<decimal> imposepro { get; set; }
        public string licence_no { get; set; }
        public string start_country_no { get; set; }
        public string loadport_no { get; set; }
        public string end_country_no { get; set; }
        public string bargainmode_no { get; set; }
        public string freightmode_no { get; set; }
        public string freight_currency_no { get; set; }
        public Nullable<System.DateTime> loadport_dt { get; set; }
        public Nullable<decimal> freight { get; set; }
        public string subscribemode_no { get; set; }
        public string subscribe_currency_no { get; set; }
        public Nullable<decimal> subscribe { get; set; }
        public string incidentalmode_no { get; set; }
        public string incidental_currency_no { get; set; }
        public Nullable<decimal> incidental { get; set; }
        public string contract_no { get; set; }
        public Nullable<int> piece { get; set; }
        public string pack_no { get; set; }
        /// <summary>
        /// grossweight and netweight are independent values, and nothing here relates one to the
        /// other.
        /// </summary>
        public Nullable<decimal> grossweight { get; set; }
        public Nullable<decimal> netweight { get; set; }
        public string truck_no { get; set; }
        public string bill_no { get; set; }
        public string use_no { get; set; }
        public string incom_no { get; set; }
        public Nullable<int> declare_man_id { get; set; }
        public Nullable<int> declare_group_id { get; set; }
        public Nullable<System.DateTime> receive_dt { get; set; }
        public Nullable<int> receive_id { get; set; }
        public Nullable<System.DateTime> tally_dt { get; set; }
        public Nullable<int> tally_id { get; set; }
        public Nullable<System.DateTime> end_dt { get; set; }
        /// <summary>
        /// Flags typed Nullable&lt;short&gt; can hold null or any short value, since the class
        /// applies no range check.
        /// </summary>
        public Nullable<short> pass_yn { get; set; }
        public Nullable<System.DateTime> pass_dt { get; set; }
        public Nullable<System.DateTime> inspect_pass_dt { get; set; }
        public Nullable<short> complete_yn { get; set; }
        public Nullable<int> complete_id { get; set; }
        public Nullable<System.DateTime> complete_dt { get; set; }
        public string bus_no { get; set; }
        public Nullable<int> shipping_id { get; set; }
        public string shipping_name { get; set; }
        public string cancel_apply_no { get; set; }
        public string check_no { get; set; }
        public string vessel { get; set; }
        public string voyage { get; set; }
        public string zcd_cbbh { get; set; }
        public Nullable<System.DateTime> zcd_jd_dt { get; set; }
        public string zcd_bgh { get; set; }
        public string zcd_bgy { get; set; }
        public string zcd_lxr { get; set; }
        public string zcd_lxdh { get; set; }
        public string book_no { get; set; }
        public string wharf_name { get; set; }
        public Nullable<int> wharf_id { get; set; }
        public Nullable<int> ship_agent_id { get; set; }
        public string ship_agent_no { get; set; }
        public string ship_agent_name { get; set; }
        /// <summary>
        /// weight and amount are stored separately from grossweight, netweight and the cost fields,
        /// and none of them is computed from the others.
        /// </summary>
        public Nullable<decimal> weight { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<System.DateTime> drawback_dt { get; set; }
        public string factory { get; set; }
        public Nullable<int> check_id { get; set; }
        public Nullable<int> created_id { get; set; }
        public Nullable<System.DateTime> check_dt { get; set; }
        public Nullable<System.DateTime> created_dt { get; set; }
        public string carry_man { get; set; }
        public string entrust_no { get; set; }
        /// <summary>
        /// container_count is stored as given rather than derived from num_20 and num_40, so totals
        /// built from these must choose which to trust.
        /// </summary>
        public Nullable<int> container_count { get; set; }
        public Nullable<int> num_20 { get; set; }
        public Nullable<int> num_40 { get; set; }
        public string mark { get; set; }
        public Nullable<short> edi_yn { get; set; }
        public Nullable<short> nobook_yn { get; set; }
        public Nullable<short> back_yn { get; set; }
        public Nullable<short> change_yn { get; set; }
        public Nullable<int> trans { get; set; }
        public Nullable<int> reprints { get; set; }
        /// <summary>
        /// Container number, seal and type come in two numbered slots, so a record holds at most
        /// two sets of these values.
        /// </summary>
        public string container_no1 { get; set; }
        public string seal_no1 { get; set; }
        public string container_type_no1 { get; set; }
        public string container_no2 { get; set; }
        public string seal_no2 { get; set; }
        public string container_type_no2 { get; set; }
        public string handbook_no { get; set; }
        /// <summary>
        /// zx_yn is declared Nullable&lt;int&gt;, unlike the short-typed _yn flags, so code that
        /// handles all flags together must accept both types.
        /// </summary>
        public Nullable<int> zx_yn { get; set; }
        public string port_no { get; set; }
        /// <summary>
        /// Each step here is a pair of an _id and a _dt member that are set independently, so
        /// either can be present without the other.
        /// </summary>
        public Nullable<int> import_cabin_id { get; set; }
        public Nullable<System.DateTime> import_cabin_dt { get; set; }
        public Nullable<int> logical_check_id { get; set; }
        public Nullable<System.DateTime> logical_check_dt { get; set; }
        public Nullable<int> import_apply_no_id { get; set; }
        public Nullable<System.DateTime> import_apply_no_dt { get; set; }
        public Nullable<int> examine_id { get; set; }
        public Nullable<System.DateTime> examine_dt { get; set; }
        public Nullable<int> recheck_id { get; set; }
        public Nullable<System.DateTime> recheck_dt { get; set; }
        /// <summary>
        /// The cash and sanify flags sit next to their _by and _dt members, but setting a flag
        /// fills in neither.
        /// </summary>
        public Nullable<short> cash_yn { get; set; }
        public Nullable<short> sanify_yn { get; set; }
        public Nullable<int> cash_by { get; set; }
        public Nullable<System.DateTime> cash_dt { get; set; }
        public Nullable<short> cash_check_yn { get; set; }
        public Nullable<short> sanify_check_yn { get; set; }
        public Nullable<int> cash_check_by { get; set; }
        public Nullable<System.DateTime> cash_check_dt { get; set; }
        public Nullable<int> zhidan_audit_by { get; set; }
        public Nullable<System.DateTime> zhidan_audit_dt { get; set; }
        public string arpmark { get; set; }
        public Nullable<int> audit_by { get; set; }
        public Nullable<System.DateTime> audit_dt { get; set; }
        public string zgd_customer_name { get; set; }
        /// <summary>
        /// examine_bdt and examine_edt are independent, so no check keeps the first before the
        /// second.
        /// </summary>
        public Nullable<System.DateTime> examine_bdt { get; set; }
        public Nullable<System.DateTime> examine_edt { get; set; }
        public Nullable<System.DateTime> swipe_dt { get; set; }
        public Nullable<int> swipe_by { get; set; }
        public Nullable<System.DateTime> departure_dt { get; set; }
        /// <summary>
        /// qpstatus and tgdstatus are free strings held apart from the numeric status_id.
        /// </summary>
        public string qpstatus { get; set; }
        public string tgdstatus { get; set; }
        public string cost_note { get; set; }
        public Nullable<System.DateTime> eqp_dt { get; set; }
        public string charge_note { get; set; }
        public Nullable<int> send_no { get; set; }
        public Nullable<int> num_goods { get; set; }
        /// <summary>
        /// The four cost amounts have no total property, so a sum needs ?? 0 on each term to avoid
        /// a null result.
        /// </summary>
        public Nullable<decimal> zzs_cost { get; set; }
        public Nullable<decimal> gs_cost { get; set; }
        public Nullable<decimal> xfs_cost { get; set; }
        public Nullable<decimal> qts_cost { get; set; }
        public string ygl_advise { get; set; }
    }
}

/*
 * Holds one record entirely as strings plus an int id, each property reading and writing its own
 * private _G_ field. No value is parsed or validated. Rates are kept as text, so numeric use
 * requires the caller to convert them.
 */
namespace ClassLibrary1
{
    public class t_base_stcodes
    {
        /// <summary>
        /// id is a plain int and reads 0 until assigned.
        /// </summary>
        private int _G_ID;

        public int id
        {
            get { return _G_ID; }
            set { _G_ID = value; }
        }
        private string _G_CODE_TS;

        public string code_ts
        {
            get { return _G_CODE_TS; }
            set { _G_CODE_TS = value; }
        }
        private string _G_G_NAME;

        public string g_name
        {
            get { return _G_G_NAME; }
            set { _G_G_NAME = value; }
        }
        private string _G_CONTROL;

        public string control
        {
            get { return _G_CONTROL; }
            set { _G_CONTROL = value; }
        }
        private string _G_UNIT_NO;

        public string unit_no
        {
            get { return _G_UNIT_NO; }
            set { _G_UNIT_NO = value; }
        }
        private string _G_SUNIT_NO;

        public string sunit_no
        {
            get { return _G_SUNIT_NO; }
            set { _G_SUNIT_NO = value; }
        }
        /// <summary>
        /// low_rate and high_rate are strings. Compared as text, "10" sorts before "9", so they
        /// must be parsed before numeric comparison, and nothing checks that low_rate is below
        /// high_rate.
        /// </summary>
        private string _G_LOW_RATE;

        public string low_rate
        {
            get { return _G_LOW_RATE; }
            set { _G_LOW_RATE = value; }
        }
        private string _G_HIGH_RATE;

        public string high_rate
        {
            get { return _G_HIGH_RATE; }
            set { _G_HIGH_RATE = value; }
        }
        private string _G_TAX_TYPE;

        public string tax_type
        {
            get { return _G_TAX_TYPE; }
            set { _G_TAX_TYPE = value; }
        }
        /// <summary>
        /// tax_rate is text too, and an entry such as "abc" is stored without complaint.
        /// </summary>
        private string _G_TAX_RATE;

        public string tax_rate
        {
            get { return _G_TAX_RATE; }
            set { _G_TAX_RATE = value; }
        }
        private string _G_NOTE_S;

        public string note_s
        {
            get { return _G_NOTE_S; }
            set { _G_NOTE_S = value; }
        }

    }
}

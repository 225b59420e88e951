/*
 * Holds id, name, manager and manager_name as strings over private _G_ fields, all null on a new
 * instance.
 */
namespace ClassLibrary1
{
    public class t_department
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
        private string _G_MANAGER;

        public string manager
        {
            get { return _G_MANAGER; }
            set { _G_MANAGER = value; }
        }
        /// <summary>
        /// Setting manager never updates manager_name, so keeping them in step is left to callers.
        /// </summary>
        private string _G_MANAGER_NAME;

        public string manager_name
        {
            get { return _G_MANAGER_NAME; }
            set { _G_MANAGER_NAME = value; }
        }

    }
}

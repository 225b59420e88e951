/*
 * Plain property bag for a position record; all three fields are strings, including dept_id.
 */
namespace ClassLibrary1
{
    public partial class t_position
    {
        public string id { get; set; }
        public string name { get; set; }
        public string dept_id { get; set; }
    }
}

/*
 * Adds a string id property to the partial t_employee entity class.
 */
namespace ClassLibrary1
{
    public partial class t_employee
    {
        public string id { get; set; }
    }
}

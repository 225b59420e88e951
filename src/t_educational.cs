/*
 * Pairs a string id with a string name, both starting as null; here id is not an int.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.Data.SqlClient;
using System.Security;
using Newtonsoft.Json;

namespace ClassLibrary1
{
    public class t_educational
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}

/*
 * Entity Framework context that maps the entity classes to tables in the database named by the
 * meltaza_testEntities1 connection string. It exposes one DbSet per table. The other files in this
 * library create it directly to query, add and save rows.
 */
namespace ClassLibrary1
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class meltaza_testEntities1 : DbContext
    {
        /// <summary>
        /// The name= form requires a connection string with this name in the application's
        /// configuration.
        /// </summary>
        public meltaza_testEntities1()
            : base("name=meltaza_testEntities1")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without the pluralizing convention, each table keeps the class name as is, so
            // t_depts maps to table t_depts.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // organizes and t_main_docs use uuid as their key. For t_main_docs, SaveFile fills it
            // with a new Guid string, and GetFile looks rows up by it.
            modelBuilder.Entity<organizes>().HasKey(o => o.uuid);
            modelBuilder.Entity<t_main_docs>().HasKey(d => d.uuid);
        }
    
        public virtual DbSet<plus_file> plus_file { get; set; }
        public virtual DbSet<t_department> t_department { get; set; }
        public virtual DbSet<t_educational> t_educational { get; set; }
        public virtual DbSet<t_employee> t_employee { get; set; }
        public virtual DbSet<t_position> t_position { get; set; }
        public virtual DbSet<organizes> organizes { get; set; }
        public virtual DbSet<t_base_declare_groups> t_base_declare_groups { get; set; }
        public virtual DbSet<t_depts> t_depts { get; set; }
        public virtual DbSet<t_employees> t_employees { get; set; }
        public virtual DbSet<t_base_objs> t_base_objs { get; set; }
        public virtual DbSet<t_base_stcodes> t_base_stcodes { get; set; }
        public virtual DbSet<t_goods_elements> t_goods_elements { get; set; }
        public virtual DbSet<t_mains> t_mains { get; set; }
        public virtual DbSet<t_details> t_details { get; set; }
        public virtual DbSet<t_base_fees> t_base_fees { get; set; }
        public virtual DbSet<t_main_docs> t_main_docs { get; set; }
    }
}

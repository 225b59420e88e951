/*
 * Reads lookup data and saves master-detail records through the meltaza_testEntities1 context,
 * returning results as JSON strings, hashtables or dictionaries. GetJosn, GetGoodsFactor and
 * GetCostItemInfo share the context held in the entity field, while test, GetDeptJson and Save
 * open their own short-lived context in a using block. GetJosn builds SQL text from its arguments
 * and hands it to QueryToTable, which runs it on the context's connection and fills a DataTable.
 * Save and GeDetails copy hashtable values onto entity properties by reflection, converting
 * strings and dates. Save then inserts one main row and its details in a single SaveChanges call.
 */
namespace ClassLibrary1
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Reflection;
    using System.Reflection.Emit;

    using System.Collections;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;

    public class Class1
    {
        /// <summary>
        /// Lives as long as this Class1 object and is reused across calls. Methods that declare a
        /// local variable named entity hide this field inside their using block.
        /// </summary>
        private  meltaza_testEntities1 entity = new meltaza_testEntities1();

        public void test()
        {
            using (var entity = new meltaza_testEntities1())
            {
                var list = entity.plus_file.ToList();
            }
        }

        public string GetDeptJson()
        {
            string json = "";

            using (var entity = new meltaza_testEntities1())
            {
                // The Select below still builds its own database query on the set. It projects
                // each row to an object with id and text, so the JSON has the form
                // [{"id":...,"text":...}].
                entity.t_depts.Load();

                DbSet<t_depts> dbSet = entity.t_depts;

                var deptList = dbSet.Select(s => new { id = s.id, text = s.znamec }).ToList();

                json = JsonConvert.SerializeObject(deptList);
            }

            return json;
        }

        /// <summary>
        /// 通用的json获取。ComboBox及grid得下拉集合值
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="fieldnames">字段名，用逗号隔开,比如"cd as id , name as text"，"cd,name"</param>
        /// <param name="where">查询条件，"type='dog' and  categories='bird'"</param>
        /// <param name="searchField">搜索字段,用于combox的自动补全等通用控件，能够实现输入框随着输入内容自动搜索配合where可以制定输入几个字母开始搜索</param>
        /// <param name="key">搜索关键字，配合searchField使用</param>
        /// <returns></returns>
        public string GetJosn(string tablename, string fieldnames, string where, string searchField = "", string key = "")
        {
            string json = "";
            var parameters = new List<SqlParameter>();
            where = string.IsNullOrEmpty(where) ? "" : " where " + where;
            // Trim is called on both arguments, so neither may be null. A blank searchField or key
            // skips the search clause.
            if (!string.IsNullOrEmpty(searchField.Trim()) && !string.IsNullOrEmpty(key.Trim()))
            {
                where = string.IsNullOrEmpty(where) ? string.Format(" where {0} like @key ", searchField) : where + string.Format("  and {0} like @key ", searchField);
                // The key is trimmed and wrapped in percent signs for a contains match, then
                // passed as a parameter. For example, key " ab " becomes "%ab%".
                parameters.Add(new SqlParameter("@key", "%" + key.Trim() + "%"));
            }
            // Field names, table and condition go into the text as given, and the result is capped
            // at 50 rows. For example, ("t_depts", "id, znamec as text", "") gives select top 50
            // id, znamec as text from t_depts.
            string sql = string.Format(@"select  top 50 {0} from {1}  {2}  ", fieldnames, tablename, where);
            // Uses the shared entity field, so the query runs on that context's connection.
            var table = QueryToTable(entity, sql, parameters.ToArray());
            // Json.NET writes a DataTable as an array of row objects keyed by column name.
            json = JsonConvert.SerializeObject(table);
            return json;
        }

        /// <summary>
        /// The command is created from the context's own connection, so the query reaches the
        /// database the context is configured for. Fill opens a closed connection and closes it
        /// again afterwards.
        /// </summary>
        public DataTable QueryToTable(meltaza_testEntities1 db, string queryText, SqlParameter[] parametes)
        {
            using (DbDataAdapter da = new SqlDataAdapter())
            {
                da.SelectCommand = db.Database.Connection.CreateCommand();
                da.SelectCommand.CommandText = queryText;
                // A null array adds no parameters.
                if (parametes != null) da.SelectCommand.Parameters.AddRange(parametes);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Defines a public class with a public parameterless constructor in a new run-only dynamic
        /// assembly. Each call creates a new assembly and module. The caller adds members and must
        /// call CreateType before the type can be instantiated.
        /// </summary>
        public static TypeBuilder CreateTypeBuilder(
                string assemblyName, string moduleName, string typeName)
        {
            AssemblyBuilder assemblyBuilder =
                    AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(assemblyName),
                        AssemblyBuilderAccess.Run);
            ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule(moduleName);
            TypeBuilder typeBuilder = moduleBuilder.DefineType(typeName,
                    TypeAttributes.Public);
            typeBuilder.DefineDefaultConstructor(MethodAttributes.Public);
            return typeBuilder;
        }

        #region 进口生产场地要素等相关方法

        public Hashtable GetGoodsFactor(string goodsid)
        {

            // Returns every goods element whose goods_no equals goodsid under "data", and their
            // count under "total".
            var listElement = entity.t_goods_elements.Where(s => s.goods_no == goodsid).ToList();

            Hashtable ht = new Hashtable();

            ht["data"] = listElement;
            ht["total"] = listElement.Count();
            return ht;
        }

        public Dictionary<string,string> GetCostItemInfo()
        {
            var dict = new Dictionary<string, string>();

            var types = " 'hgcg_cost','sjhz_cost','sjdd_cost','sjsz_cost',\r\n\t'xzxd_cost','sjbj_cost','sjcg_cost','jkhd_cost','wts_cost','gc_cost','qtc_cost','kd_cost',\r\n\t'gsdl_cost','gb_cost','kb_cost'";
            // Only fee_type_id 1 is filtered in the database; the code list is matched in memory.
            // Each cd is wrapped in quotes before the Contains check, so cd gb_cost matches but a
            // cd of gb does not.
            var listCostItem = entity.t_base_fees.Where(f=>f.fee_type_id==1).ToList().Where(f=>types.Contains("'" + f.cd + "'")).ToList();

            // ToDictionary throws if two selected fees share the same cd.
            dict = listCostItem.ToDictionary(f => f.cd, f => f.name);

            return dict;
        }

        #endregion

        #region 保存

        /// <summary>
        /// ui 传入hashtbale对象，主表和细表的县西鸣鱼system.collections经常出错，不太靠谱（2016 年 08 月 22 号）
        /// </summary>
        /// <param name="info"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public t_mains Save(Hashtable info, List<t_details> details)
        {
            t_mains main = new t_mains();

            // Every public property of t_mains whose name is a key in info is handled. Keys
            // without a matching property are ignored. Properties of types other than string,
            // DateTime and DateTime? keep their default value.
            PropertyInfo[] proInfos = main.GetType().GetProperties();
            foreach (PropertyInfo proInfo in proInfos)
            {
                if (info.ContainsKey(proInfo.Name))
                {
                    try
                    {
                        if (proInfo.PropertyType == typeof(string))
                        {
                            // A null value is stored as an empty string.
                            var value = info[proInfo.Name] == null ? "" : info[proInfo.Name];

                            proInfo.SetValue(main, Convert.ChangeType(value, proInfo.PropertyType), null);
                        }
                        // This is a separate if rather than else-if, so a string property also
                        // passes through these date checks, which cannot match. Convert.ToDateTime
                        // turns a null value into DateTime.MinValue. SpecifyKind marks the result
                        // as Utc without shifting the clock time.
                        if (proInfo.PropertyType == typeof(DateTime))
                        {
                            DateTime temp = Convert.ToDateTime(info[proInfo.Name]);
                            temp = DateTime.SpecifyKind(temp, DateTimeKind.Utc);
                            proInfo.SetValue(main, temp, null);
                        }
                        else if (proInfo.PropertyType == typeof(DateTime?))
                        {
                            // A null or empty value becomes null. Any other value is parsed and
                            // tagged Utc the same way as above.
                            DateTime? temp = string.IsNullOrEmpty(Convert.ToString(info[proInfo.Name])) ? null : (DateTime?)Convert.ToDateTime(info[proInfo.Name]);
                            DateTime? tv = temp == null ? null : new DateTime?(DateTime.SpecifyKind(temp.Value, DateTimeKind.Utc));
                            proInfo.SetValue(main, tv, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown with the property name as the message
                        // and "info" as the parameter name, keeping the original as the inner
                        // exception.
                        throw new ArgumentException(proInfo.Name, "info", ex);
                    }

                }
            }
            // A fresh context adds the main row and every detail, and one SaveChanges writes them
            // together. The details are added exactly as passed in; this method sets no link
            // between them and main.
            using (var entity = new meltaza_testEntities1())
            {
                entity.t_mains.Add(main);
                details.ForEach(d => entity.t_details.Add(d));
                entity.SaveChanges();
            }

            return main;
        }
        #endregion

        /// <summary>
        /// Builds one object per hashtable in array by creating the type called name from the
        /// executing assembly, then fills it with the same conversions as Save. The name must be a
        /// full type name; otherwise CreateInstance returns null and the GetType call throws.
        /// </summary>
        public List<T> GeDetails<T>(string name, ArrayList array)
        {
            Assembly assm = System.Reflection.Assembly.GetExecutingAssembly();
            List<T> list = new List<T>();
            foreach (var item in array)
            {
                var member = assm.CreateInstance(name);
                PropertyInfo[] proInfos = member.GetType().GetProperties();
                // Each item must be a Hashtable, or this cast throws InvalidCastException.
                Hashtable ht = (Hashtable)item;


                foreach (PropertyInfo proInfo in proInfos)
                {
                    if (ht.ContainsKey(proInfo.Name))
                    {
                        try
                        {
                            if (proInfo.PropertyType == typeof(string))
                            {

                                var value = ht[proInfo.Name] == null ? "" : ht[proInfo.Name];

                                proInfo.SetValue(member, Convert.ChangeType(value, proInfo.PropertyType), null);

                            }
                            if (proInfo.PropertyType == typeof(DateTime))
                            {
                                DateTime temp = Convert.ToDateTime(ht[proInfo.Name]);

                                temp = DateTime.SpecifyKind(temp, DateTimeKind.Utc);

                                proInfo.SetValue(member, temp, null);
                            }
                            else if (proInfo.PropertyType == typeof(DateTime?))
                            {
                                DateTime? temp = string.IsNullOrEmpty(Convert.ToString(ht[proInfo.Name])) ? null : (DateTime?)Convert.ToDateTime(ht[proInfo.Name]);

                                DateTime? tv = temp == null ? null : new DateTime?(DateTime.SpecifyKind(temp.Value, DateTimeKind.Utc));

                                proInfo.SetValue(member, tv, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures are rethrown with the property name as the message and
                            // "array" as the parameter name.
                            throw new ArgumentException(proInfo.Name, "array", ex);
                        }

                    }
                }
                // Throws InvalidCastException if the created type is not T.
                list.Add((T)member);
            }
            return list;
        }
    }
}

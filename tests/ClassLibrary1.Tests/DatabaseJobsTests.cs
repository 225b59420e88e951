/*
 * Integration tests that write rows through the meltaza_testEntities1 context, call one Class1 or
 * Doc method, and check what it returns or stores. Store adds any mix of entity objects and saves
 * them together, and Tag gives a fresh value that a test uses as a key, name or filter. No test
 * deletes what it stores, so most assertions look only at rows carrying the test's own tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using ClassLibrary1;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ClassLibrary1.Tests
{
    // Runs against the SQL Server stand-in (stubs/SqlServerStandIn) named by App.config; each test stores its own rows.
    public class DatabaseJobsTests
    {
        /// <summary>
        /// The "N" format gives 32 lowercase hex digits with no hyphens.
        /// </summary>
        static string Tag() => Guid.NewGuid().ToString("N");

        /// <summary>
        /// The set comes from each object's runtime type, so one call can store rows of different
        /// entities. After SaveChanges, EF writes database-generated keys back onto the objects,
        /// and the tests then read them.
        /// </summary>
        static void Store(params object[] rows)
        {
            using (var db = new meltaza_testEntities1())
            {
                foreach (var row in rows) db.Set(row.GetType()).Add(row);
                db.SaveChanges();
            }
        }

        [Fact]
        public void Context_StoresAndReadsEachOfItsSixteenTables()
        {
            // DeclaredOnly leaves out the properties DbContext itself declares, so only the
            // context's own sets are counted. Each is taken to be generic, and its one type
            // argument is the entity type.
            var sets = typeof(meltaza_testEntities1).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(p => p.PropertyType.GetGenericArguments()[0]).ToList();
            Assert.Equal(16, sets.Count);
            // Entities that have a uuid property are keyed by it; the rest by id.
            PropertyInfo KeyOf(Type type) => type.GetProperty("uuid") ?? type.GetProperty("id");
            var keys = new Dictionary<Type, string>();
            foreach (var type in sets)
            {
                var row = Activator.CreateInstance(type);
                var key = KeyOf(type);
                // String keys are filled with a tag. Other keys are left at their default and read
                // back after Store.
                if (key.PropertyType == typeof(string)) key.SetValue(row, Tag());
                Store(row);
                keys[type] = key.GetValue(row).ToString();
            }
            using (var db = new meltaza_testEntities1())
                foreach (var type in sets)
                {
                    // Local holds only entities this context tracks, so Load first pulls every row
                    // of the table into it.
                    db.Set(type).Load();
                    Assert.Contains(keys[type], db.Set(type).Local.Cast<object>().Select(r => KeyOf(type).GetValue(r).ToString()));
                }
        }

        [Fact]
        public void Test_ReadsTheStoredAttachmentList()
        {
            Store(new plus_file { id = Tag(), name = "a.pdf", size = "12", createdate = new DateTime(2016, 8, 22), folder = 1, num = 2 });

            // Passes if test() returns without throwing; nothing is asserted about what it reads.
            new Class1().test();
        }

        [Fact]
        public void GetDeptJson_ReturnsTheStoredDepartmentsAsIdAndText()
        {
            var name = Tag();
            var dept = new t_depts { znamec = name, zucode = "D1" };
            Store(dept);

            var json = JArray.Parse(new Class1().GetDeptJson());

            // Single fails if the tagged name is missing or appears twice. The id must equal the
            // key EF set on dept when it was saved.
            var item = (JObject)json.Single(d => (string)d["text"] == name);
            Assert.Equal(dept.id, (int)item["id"]);
            Assert.Equal(new[] { "id", "text" }, item.Properties().Select(p => p.Name));
        }

        [Fact]
        public void GetJosn_ReturnsChosenFieldsFiltersBySearchKeyAndStopsAtFifty()
        {
            var position = new t_position { id = Tag(), name = "clerk", dept_id = "D1" };
            var org = Tag();
            Store(position, new t_base_fees { org_id = org, cd = "air", name = "air freight" },
                new t_base_fees { org_id = org, cd = "sea", name = "sea freight" }, new t_base_fees { org_id = org, cd = "doc", name = "documents" });
            var many = Tag();
            // Fifty-five rows share one org tag, so the limit of fifty shows.
            Store(Enumerable.Range(0, 55).Select(i => (object)new t_base_fees { org_id = many, cd = "c" + i }).ToArray());
            var c = new Class1();

            var all = JArray.Parse(c.GetJosn("t_position", "id, name", ""));
            // The search key keeps its surrounding spaces, yet the assertion below still wants
            // both freight rows and not the documents row.
            var found = JArray.Parse(c.GetJosn("t_base_fees", "cd as id, name as text", "org_id = '" + org + "'", "name", " freight "));
            var limited = JArray.Parse(c.GetJosn("t_base_fees", "cd", "org_id = '" + many + "'"));

            var row = (JObject)all.Single(r => (string)r["id"] == position.id);
            Assert.Equal(new[] { "id", "name" }, row.Properties().Select(p => p.Name));
            Assert.Equal("clerk", (string)row["name"]);
            Assert.Equal(new[] { "air", "sea" }, found.Select(r => (string)r["id"]).OrderBy(s => s));
            Assert.Equal(50, limited.Count);
        }

        [Fact]
        public void QueryToTable_FillsADataTableWithTheParameter()
        {
            var code = Tag();
            Store(new t_base_fees { cd = code, name = "scan fee" });

            using (var db = new meltaza_testEntities1())
            {
                // Runs on this test's own context with a named parameter; the stored code is
                // unique, so exactly one row is expected.
                var table = new Class1().QueryToTable(db, "select name from t_base_fees where cd = @cd", new[] { new SqlParameter("@cd", code) });

                Assert.Equal("scan fee", Assert.Single(table.Rows.Cast<System.Data.DataRow>())["name"]);
            }
        }

        [Fact]
        public void GetGoodsFactor_ReturnsOnlyTheAskedGoodsNumberAndItsCount()
        {
            string goods = Tag(), other = Tag();
            Store(new t_goods_elements { goods_no = goods, znamec = "品名", sort = 1 }, new t_goods_elements { goods_no = goods, znamec = "用途", sort = 2 },
                new t_goods_elements { goods_no = other, znamec = "品牌" });

            var factor = new Class1().GetGoodsFactor(goods);

            var data = (List<t_goods_elements>)factor["data"];
            Assert.Equal(new[] { "品名", "用途" }, data.Select(e => e.znamec).OrderBy(s => s));
            Assert.All(data, e => Assert.Equal(goods, e.goods_no));
            // total must be a boxed int: Assert.Equal compares the two as objects, and a boxed
            // long 2 would not equal 2.
            Assert.Equal(2, factor["total"]);
        }

        [Fact]
        public void GetCostItemInfo_KeepsFeeTypeOneWithAListedCode()
        {
            // Of the three rows only the first has fee type 1 and a kept code; the other two each
            // break one of those conditions.
            Store(new t_base_fees { fee_type_id = 1, cd = "hgcg_cost", name = "海关查验费" }, new t_base_fees { fee_type_id = 2, cd = "sjhz_cost", name = "other type" },
                new t_base_fees { fee_type_id = 1, cd = "unlisted_fee", name = "not in the list" });

            var items = new Class1().GetCostItemInfo();

            Assert.Equal("海关查验费", items["hgcg_cost"]);
            Assert.DoesNotContain("sjhz_cost", items.Keys);
            Assert.DoesNotContain("unlisted_fee", items.Keys);
        }

        [Fact]
        public void Save_StoresTheDeclarationAndItsDetails()
        {
            var when = new DateTime(2016, 8, 22, 10, 30, 0);
            string container = Tag();
            var c = new Class1();
            var details = c.GeDetails<t_details>("ClassLibrary1.t_details", new ArrayList
            {
                new Hashtable { { "container_no", container }, { "seal_no", "S1" } },
                new Hashtable { { "container_no", container }, { "seal_no", "S2" } },
            });

            // goods_name is given as null and created_dt as text; the reads below expect an empty
            // string and the parsed date.
            var main = c.Save(new Hashtable { { "customer_name", "ACME" }, { "goods_name", null }, { "apply_dt", (DateTime?)when }, { "created_dt", "2016-08-23 08:00" } }, details);
            // A date value that cannot be parsed makes Save throw ArgumentException.
            Assert.Throws<ArgumentException>(() => c.Save(new Hashtable { { "apply_dt", "not a date" } }, new List<t_details>()));

            using (var db = new meltaza_testEntities1())
            {
                var stored = db.t_mains.Find(main.id);
                Assert.Equal("ACME", stored.customer_name);
                Assert.Equal("", stored.goods_name);
                Assert.Equal(when, stored.apply_dt);
                Assert.Equal(new DateTime(2016, 8, 23, 8, 0, 0), stored.created_dt);
                Assert.Equal(new[] { "S1", "S2" }, db.t_details.Where(d => d.container_no == container).Select(d => d.seal_no).OrderBy(s => s));
            }
        }

        [Fact]
        public void SaveFile_ThenGetFile_GivesBackTheAttachment()
        {
            // Bytes 0 and 255 check that the data comes back unchanged at both ends of the byte
            // range.
            var bytes = new byte[] { 0x25, 0x50, 0x44, 0x46, 0, 255 };

            var saved = new Doc().SaveFile("uploads/report.pdf", "invoice", bytes);
            var back = new Doc().GetFile(saved.uuid);

            Assert.Equal(bytes, back.data);
            Assert.Equal("invoice", back.note);
            // doctype is the extension of the given path, with its dot.
            Assert.Equal(".pdf", back.doctype);
        }
    }
}

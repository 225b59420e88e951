// One caller's part: stores a few rows through the context, then calls each job of ClassLibrary1 and prints what comes back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClassLibrary1;

class Program
{
    static void Main()
    {
        // All six rows are saved in one SaveChanges, and the context is disposed before any Class1
        // call.
        using (var db = new meltaza_testEntities1())
        {
            db.t_depts.Add(new t_depts { zucode = "IMP", znamec = "进口部" });
            db.t_depts.Add(new t_depts { zucode = "EXP", znamec = "出口部" });
            // Both elements share the goods number that GetGoodsFactor asks for below.
            db.t_goods_elements.Add(new t_goods_elements { goods_no = "8471300000", znamec = "品名", sort = 1 });
            db.t_goods_elements.Add(new t_goods_elements { goods_no = "8471300000", znamec = "品牌", sort = 2 });
            db.t_base_fees.Add(new t_base_fees { fee_type_id = 1, cd = "hgcg_cost", name = "海关查验费" });
            db.t_base_fees.Add(new t_base_fees { fee_type_id = 1, cd = "kd_cost", name = "快递费" });
            db.SaveChanges();
        }
        var class1 = new Class1();
        Console.WriteLine("GetDeptJson: " + class1.GetDeptJson());
        // Asks t_base_fees for cd and name as id and text among fee type 1 rows, with 查验 as the
        // search key on name.
        Console.WriteLine("GetJosn: " + class1.GetJosn("t_base_fees", "cd as id, name as text", "fee_type_id = 1", "name", "查验"));
        var factor = class1.GetGoodsFactor("8471300000");
        // data is cast to List<t_goods_elements> to read its names.
        Console.WriteLine("GetGoodsFactor: total " + factor["total"] + ": " + string.Join(", ", ((List<t_goods_elements>)factor["data"]).Select(e => e.znamec)));
        Console.WriteLine("GetCostItemInfo: " + string.Join(", ", class1.GetCostItemInfo().Select(f => f.Key + " = " + f.Value)));
        // GeDetails builds t_details objects from the hashtables by the type name given. Save
        // stores them with the t_mains row, and both are printed with their ids afterwards.
        var details = class1.GeDetails<t_details>("ClassLibrary1.t_details", new ArrayList
        {
            new Hashtable { { "container_no", "TGHU1234567" }, { "seal_no", "S001" } },
            new Hashtable { { "container_no", "MSCU7654321" }, { "seal_no", "S002" } },
        });
        var main = class1.Save(new Hashtable { { "customer_name", "ACME" }, { "apply_dt", (DateTime?)new DateTime(2016, 8, 22) } }, details);
        Console.WriteLine("Save: t_mains " + main.id + " " + main.customer_name + ", details " + string.Join(", ", details.Select(d => d.id + " " + d.container_no)));
        var doc = new Doc();
        // The uuid that SaveFile returns is the key GetFile reads the attachment back by.
        var file = doc.GetFile(doc.SaveFile("uploads/invoice.pdf", "invoice", new byte[] { 1, 2, 3 }).uuid);
        Console.WriteLine("SaveFile/GetFile: " + file.uuid + " " + file.note + " " + file.doctype + " " + file.data.Length + " bytes");
    }
}

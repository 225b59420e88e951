/*
 * Tests of Class1 and Doc methods that need no database: building a type at run time, filling
 * t_details objects from hashtables by property name, and writing bytes to a file.
 */
using System;
using System.Collections;
using System.IO;
using ClassLibrary1;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class LocalJobsTests
    {
        [Fact]
        public void CreateTypeBuilder_MakesACreatablePublicType()
        {
            // CreateType finishes the builder; the result must be public and creatable with no
            // arguments.
            var type = Class1.CreateTypeBuilder("DynAssembly", "DynModule", "DynRow").CreateType();

            Assert.Equal("DynRow", type.Name);
            Assert.True(type.IsPublic);
            Assert.IsType(type, Activator.CreateInstance(type));
        }

        [Fact]
        public void GeDetails_FillsStringAndDateTimeValuesAndSkipsUnknownKeys()
        {
            var when = new DateTime(2016, 8, 22, 10, 30, 0, DateTimeKind.Local);
            var rows = new ArrayList
            {
                new Hashtable { { "container_no", "TGHU1234567" }, { "check_dt", when }, { "no_such_field", "x" } },
                new Hashtable { { "container_no", "MSCU7654321" }, { "seal_no", "S-2" }, { "wharf_dt", "2016-08-23 08:00" } },
            };

            var details = new Class1().GeDetails<t_details>("ClassLibrary1.t_details", rows);

            Assert.Equal(2, details.Count);
            Assert.Equal("TGHU1234567", details[0].container_no);
            // A Local time is relabelled as Utc with its ticks unchanged, not converted.
            Assert.Equal(when.Ticks, details[0].check_dt.Value.Ticks);
            Assert.Equal(DateTimeKind.Utc, details[0].check_dt.Value.Kind);
            Assert.Equal("MSCU7654321", details[1].container_no);
            Assert.Equal("S-2", details[1].seal_no);
            // A date given as text is parsed into the DateTime? property.
            Assert.Equal(new DateTime(2016, 8, 23, 8, 0, 0), details[1].wharf_dt);
            Assert.Throws<ArgumentException>(() => new Class1().GeDetails<t_details>("ClassLibrary1.t_details", new ArrayList { new Hashtable { { "wharf_dt", "not a date" } } }));
        }

        [Fact]
        public void SaveBytesToFile_CreatesTheFolderAndWritesTheBytes()
        {
            // Neither the Guid folder nor sub exists yet, so SaveBytesToFile has to create both
            // levels.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "sub");
            var doc = new Doc();

            var file = Path.Combine(dir, "a.bin");
            doc.SaveBytesToFile(file, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));

            var empty = Path.Combine(dir, "empty.bin");
            // With null data an empty file is made. The returned object is disposed before the
            // file is read back.
            doc.SaveBytesToFile(empty, null).Dispose();
            Assert.Empty(File.ReadAllBytes(empty));
        }
    }
}

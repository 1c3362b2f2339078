/*
 * Loads the text-resource format: a header with type and version, a column-names line, ';' comment
 * lines, keys before any group, [group] sections whose keys are addressed as group.key, and
 * comma-separated values per column where "\," stands for a literal comma. Each save test writes a
 * manager out, reloads it, and expects the same values, so Save must emit what the loader accepts.
 * Language is checked against the same text.
 */
using System.IO;
using System.Text;
using PelmeRia.Configuration;
using Xunit;

namespace PelmeRia.Tests
{
    public class TextResourceTests
    {
        /// <summary>
        /// top comes before any [group] line, so it is addressed without a prefix.
        /// </summary>
        const string Text =
            "<TextResource Type=Localization Version=2>\r\n" +
            "<ColumnNames=cn,en>\r\n" +
            "; a comment\r\n" +
            "top=Ding,Top\r\n" +
            "[menu]\r\n" +
            "save=Baocun,Save\\, now\r\n" +
            "open=Dakai,Open\r\n";

        static MemoryStream Stream(string text)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        [Fact]
        public void LoadsGroupsAndColumnsAndSavesBack()
        {
            var manager = new TextResourceManager(Stream(Text));
            Assert.Equal("Localization", manager.DeclareType);
            Assert.Equal(2, manager.Version);
            Assert.Equal(new[] { "cn", "en" }, manager.Columns);
            Assert.Equal(new[] { "menu" }, manager.Groups);
            Assert.Equal("Open", manager.Get("menu.open", "en"));
            // The indexer returns the first column, here cn.
            Assert.Equal("Ding", manager["top"]);
            // The escaped comma stays in the value instead of starting a third column.
            Assert.Equal("Save, now", manager.Get("menu.save", "en"));

            var saved = new MemoryStream();
            manager.Save(saved);
            saved.Position = 0;
            var loaded = new TextResourceManager(saved);
            Assert.Equal(new[] { "cn", "en" }, loaded.Columns);
            Assert.Equal(new[] { "Baocun", "Save, now" }, loaded.GetAll("menu.save"));
            // Column index 1 is en, the second name in ColumnNames.
            Assert.Equal("Top", loaded.Get("top", 1));
        }

        [Fact]
        public void AKeyWithoutAGroupStaysWithoutOneAfterADottedKeyIsSaved()
        {
            var saved = new MemoryStream();
            // A dotted key placed before the first group is saved and reloaded, and the ungrouped
            // top must still be found without a group prefix.
            new TextResourceManager(Stream(Text.Replace("top=", "menu.quit=Tuichu,Quit\r\ntop="))).Save(saved);
            saved.Position = 0;
            var loaded = new TextResourceManager(saved);
            Assert.Equal("Ding", loaded["top"]);
            Assert.Equal("Quit", loaded.Get("menu.quit", "en"));
        }

        [Fact]
        public void SavesNonAsciiTextBack()
        {
            var saved = new MemoryStream();
            new TextResourceManager(Stream(Text.Replace("Ding", "标题"))).Save(saved);
            saved.Position = 0;
            Assert.Equal("标题", new TextResourceManager(saved)["top"]);
        }

        [Fact]
        public void LanguageReadsTheSameFormat()
        {
            var language = new Language(Stream(Text));
            Assert.Equal("Save, now", language.Get("menu.save", "en"));
            Assert.Equal("Dakai", language["menu.open"]);
            // An unknown column name yields null rather than an exception.
            Assert.Null(language.Get("menu.open", "de"));
        }
    }
}

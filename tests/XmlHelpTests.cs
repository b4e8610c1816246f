/*
 * Tests XmlHelp against settings files written to unique temp paths. Each child of the settings
 * root becomes a DataList holding one XmlTag per child element, and malformed input raises
 * exceptions. Each file is deleted right after XmlHelp is constructed and GetXml still works
 * afterward, so the constructor loads the document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Xunit;

namespace Tests
{
    public class XmlHelpTests
    {
        private static string WriteSettings(string xml)
        {
            // A fresh GUID name keeps tests from sharing or overwriting one another's file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void GetXmlReadsEveryRuleAndTag()
        {
            // The rule attributes IsReply and Option come back as raw strings. Each tag's text is
            // its XPath, and its three attributes fill IsAttribute, AttName and AttRegex.
            string path = WriteSettings(
                "<settings>" +
                "<News IsReply=\"1\" Option=\"list\">" +
                "<Title IsAttribute=\"0\" AttName=\"\" AttRegex=\"\">//h1</Title>" +
                "<Body IsAttribute=\"\" AttName=\"class\" AttRegex=\"\\d+\">//div</Body>" +
                "</News>" +
                "<Page IsReply=\"0\" Option=\"single\">" +
                "<Link IsAttribute=\"1\" AttName=\"href\" AttRegex=\"^http\">//a</Link>" +
                "<Image IsAttribute=\"no\" AttName=\"src\" AttRegex=\".*\">//img</Image>" +
                "</Page>" +
                "</settings>");
            List<DataList> list = new XmlHelp(path).GetXml();
            File.Delete(path);

            Assert.Equal(2, list.Count);
            Assert.Equal("News", list[0].Name);
            Assert.Equal("1", list[0].IsReply);
            Assert.Equal("list", list[0].Option);
            Assert.Equal("Page", list[1].Name);
            Assert.Equal("0", list[1].IsReply);
            Assert.Equal("single", list[1].Option);

            Assert.Equal(2, list[0].XmlTagList.Count);
            Assert.Equal(2, list[1].XmlTagList.Count);
            // These four tags pin down the IsAttribute conversion: "0" and empty give false, while
            // "1" and "no" give true.
            AssertTag(list[0].XmlTagList[0], "Title", "//h1", false, "", "");
            AssertTag(list[0].XmlTagList[1], "Body", "//div", false, "class", "\\d+");
            AssertTag(list[1].XmlTagList[0], "Link", "//a", true, "href", "^http");
            AssertTag(list[1].XmlTagList[1], "Image", "//img", true, "src", ".*");
        }

        private static void AssertTag(XmlTag tag, string name, string xpath, bool isAttribute, string attName, string attRegex)
        {
            Assert.Equal(name, tag.TagName);
            Assert.Equal(xpath, tag.TagXpath);
            Assert.Equal(isAttribute, tag.IsAttribute);
            Assert.Equal(attName, tag.AttName);
            Assert.Equal(attRegex, tag.AttRegex);
        }

        [Fact]
        public void BadSettingsThrow()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // A missing file fails in the constructor, before GetXml runs.
            Assert.Throws<FileNotFoundException>(() => new XmlHelp(missing));

            string wrongRoot = WriteSettings("<config><News IsReply=\"1\" Option=\"list\" /></config>");
            XmlHelp help = new XmlHelp(wrongRoot);
            File.Delete(wrongRoot);
            // A root other than settings makes GetXml throw NullReferenceException rather than a
            // format error.
            Assert.Throws<NullReferenceException>(() => help.GetXml());

            string noRegex = WriteSettings(
                "<settings><News IsReply=\"1\" Option=\"list\">" +
                "<Title IsAttribute=\"0\" AttName=\"\">//h1</Title>" +
                "</News></settings>");
            help = new XmlHelp(noRegex);
            File.Delete(noRegex);
            // A tag without the AttRegex attribute also throws, so AttRegex must be present even
            // when empty, as on Title above.
            Assert.Throws<NullReferenceException>(() => help.GetXml());
        }
    }
}

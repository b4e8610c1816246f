/*
 * Reads an XML file into memory once, then turns its top-level settings element into a list of
 * DataList entries, one per child element. Each entry keeps the child's name and its IsReply and
 * Option attributes, plus one XmlTag per grandchild. GetXml works on the document already loaded,
 * so it can be called again without rereading the file.
 */
using System.Collections.Generic;
using System.Xml;
namespace Common
{
    public class XmlHelp
    {
        private  XmlDocument xd = new XmlDocument();
        public XmlHelp(string FilePath)
        {
            // Load throws at construction if the file is missing or is not well-formed XML.
            xd.Load(FilePath);
        }
        public List<DataList> GetXml() {
            // If the document's root element is not named settings, root is null and the loop
            // below throws.
            XmlNode root = xd.SelectSingleNode("settings");
            List<DataList> list = new List<DataList>();
            // Any child that is not an element, such as a comment, or that lacks IsReply or
            // Option, makes the attribute lookup throw.
            for (int i = 0; i < root.ChildNodes.Count; i++) {
                XmlNode node = root.ChildNodes[i];
                DataList ob = new DataList();
                ob.IsReply = node.Attributes["IsReply"].Value;
                ob.Option = node.Attributes["Option"].Value;
                ob.Name = node.Name;
                List<XmlTag> taglist = new List<XmlTag>();
                for (int j = 0; j < node.ChildNodes.Count; j++) {
                    XmlTag tag = new XmlTag();
                    XmlNode cNode = node.ChildNodes[j];
                    string isatt = cNode.Attributes["IsAttribute"].Value;
                    // Only "0" or an empty value gives false; any other text, such as "1" or "no",
                    // gives true.
                    tag.IsAttribute = isatt == "0" || string.IsNullOrEmpty(isatt) ? false : true;
                    tag.AttName = cNode.Attributes["AttName"].Value;
                    tag.AttRegex = cNode.Attributes["AttRegex"].Value;
                    tag.TagName = cNode.Name;
                    // InnerText joins the text of all descendants, so nested markup is flattened
                    // into one string.
                    tag.TagXpath = cNode.InnerText;
                    taglist.Add(tag);
                }
                ob.XmlTagList = taglist;
                list.Add(ob);
            }
            return list;
        }
    


    }



    public class DataList {

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _isReply;

        public string IsReply
        {
            get { return _isReply; }
            set { _isReply = value; }
        }

        private string _option;

        public string Option
        {
            get { return _option; }
            set { _option = value; }
        }
        
        

        private List<XmlTag> _xmlTagList;

        public List<XmlTag> XmlTagList
        {
            get { return _xmlTagList; }
            set { _xmlTagList = value; }
        }

    }

    /// <summary>
    /// All five values come from one grandchild element of the settings file.
    /// </summary>
    public class XmlTag {
        private string _tagName;

        public string TagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }
        private string _tagXpath;

        public string TagXpath
        {
            get { return _tagXpath; }
            set { _tagXpath = value; }
        }

        private bool _isAttribute;

        public bool IsAttribute
        {
            get { return _isAttribute; }
            set { _isAttribute = value; }
        }
        private string _attName;

        public string AttName
        {
            get { return _attName; }
            set { _attName = value; }
        }
        private string _attRegex;

        public string AttRegex
        {
            get { return _attRegex; }
            set { _attRegex = value; }
        }
    }
}

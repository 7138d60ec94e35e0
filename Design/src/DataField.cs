/*
 * Holds one field reference, made of a uri, a format and a display text, and moves it to and from
 * the attributes of an XML element. Parse reads the uri, 格式 and 名称 attributes. ToXml writes uri
 * and 格式 back. When the uri starts with a prefix character and has a dot after it, ToXml also
 * makes sure the parent of the element holds a matching sibling element. Copy and Reset work only
 * on the three string fields and leave eDate alone.
 */
using System;
using System.Xml;

namespace Design
{
    public class DataField
    {
        public string uri;
        public string format;
        public string Text;
        public XmlNode eDate;
        public DataField()
        {
            this.uri = "";
            this.format = "";
            this.Text = "";
        }
        /// <summary>
        /// A null argument leaves the current values in place. eDate is not copied.
        /// </summary>
        public void Copy(DataField data)
        {
            if (data == null)
                return;
            this.uri = data.uri;
            this.format = data.format;
            this.Text = data.Text;
        }
        public void Reset()
        { 
            this.uri = "";
            this.format = "";
            this.Text = "";
        }
        /// <summary>
        /// XmlElement.GetAttribute returns an empty string for a missing attribute, so none of the
        /// three fields becomes null here.
        /// </summary>
        public void Parse(XmlElement ele)
        {
            this.uri = ele.GetAttribute("uri");
            this.format = ele.GetAttribute("格式");
            this.Text = ele.GetAttribute("名称");
        }
        public void ToXml(XmlElement ele)
        {
            XmlElement __ele;
            int i = 0;
            ele.SetAttribute("uri", this.uri);
            ele.SetAttribute("格式", this.format);
            // i is the index of the first dot. It must be above zero, so a uri with no dot, or
            // with a dot as its first character, gets no sibling lookup. For example, "#sum.total"
            // gives i = 4, and Substring(1, 3) yields "sum".
            i = this.uri.IndexOf('.');
            if (i > 0)
            {
                string temp = this.uri.Substring(0, 1);
                switch (temp)
                { 
                    case "#":
                        // Looks only among the children of the parent of ele. A missing 运算字段 is
                        // created with both 名称 and uri set to the extracted name, so later calls
                        // find it and don't add a duplicate.
                        __ele = (XmlElement)ele.ParentNode.SelectSingleNode("./运算字段[@名称='" + this.uri.Substring(1, i - 1) + "']");
                        if (__ele == null)
                        {
                            __ele = ele.OwnerDocument.CreateElement("运算字段");
                            __ele.SetAttribute("名称", this.uri.Substring(1, i - 1));
                            __ele.SetAttribute("uri", this.uri.Substring(1, i - 1));
                            ele.ParentNode.AppendChild(__ele);
                        }
                        break;
                    case "%":
                        // For "%name.member" the name between the prefix and the first dot is
                        // matched, as for "#".
                        __ele = (XmlElement)ele.ParentNode.SelectSingleNode("./查询字段[@名称='" + this.uri.Substring(1, i - 1) + "']");
                        if (__ele == null)
                        {
                            // With no matching 查询字段 sibling, a deep copy is made of the first
                            // child of the entry under the grandparent's 数据关系 whose Content
                            // attribute equals the full uri. That copy is then appended beside
                            // ele.
                            __ele = (XmlElement)ele.ParentNode.ParentNode.SelectSingleNode("数据关系/*[@Content='" + this.uri + "']").FirstChild.CloneNode(true);
                            ele.ParentNode.AppendChild(__ele);
                        }
                        break;
                    case "*":

                        break;
                }
            }

        }

    }
}

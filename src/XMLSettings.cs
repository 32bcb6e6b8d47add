using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DrasaNex
{
    /// <summary>
    /// Builds XML through a cursor: addElement moves the cursor into the new element, and
    /// endElement moves it back out, so the two must be paired.
    /// </summary>
    public class XMLSettings : IDisposable 
    {
        private FileStream XMLFileStream;
        private XmlDocument doc;
        private XmlNode root;
        private XmlNode curNode;


        public XMLSettings()
        {
            doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docNode);
            // root is the document node itself, so RootNode returns "#document".
            root = curNode = doc;
        }

        public void addElement(string element)
        {
            XmlNode newelement = doc.CreateElement(element);
            curNode.AppendChild(newelement);
            curNode = newelement;     // move context pointer to the new element, ready for next add
        }


        /// <summary>
        /// Allows us to add a set of defined attributes to an item (Such as text, length)
        /// </summary>
        /// <param name="element"></param>
        /// <param name="attribute"></param>
        /// <param name="attr_value"></param>
        public void addElement(string element, string attribute, string attr_value)
        {
            XmlNode newelement = doc.CreateElement(element);

            XmlAttribute attr = doc.CreateAttribute(attribute);

            attr.Value = attr_value;

            newelement.Attributes.Append(attr);

            curNode.AppendChild(newelement);

            curNode = newelement;     // move context pointer to the new element, ready for next add
        }


        /// <summary>
        /// Add an element and set the content between the brackets.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="text"></param>
        public void addElementwithChildText(string element, string text)
        {
            XmlNode newelement = doc.CreateElement(element);

            // Unlike addElement, this leaves the cursor where it is, so no endElement follows it.
            newelement.AppendChild(doc.CreateTextNode(text));

            curNode.AppendChild(newelement);
        }

        public void endElement()
        {
            // Calling this with the cursor on the document sets it to null, and the next add then
            // throws.
            curNode = curNode.ParentNode;                   // move back up the tree from current element, ready for next add
        }

        public bool findElement(string element)
        {
            // Searches the whole document, not only below the cursor, and moves the cursor to the
            // first match in document order.
            XmlNodeList childNodes = doc.GetElementsByTagName(element);
            if (childNodes.Count > 0)
            {
                curNode = childNodes[0];
                return true;
            }
            else
            {
                return false;
            }
        }

        public string findElementGetAttribute(string element, string attribute)
        {
            if (findElement(element))
            {
                // A missing element, a missing attribute and an empty value all return an empty
                // string.
                XmlAttributeCollection attrCol = curNode.Attributes;
                XmlNode attr = attrCol.GetNamedItem(attribute);
                if (attr == null)
                    return string.Empty;
                else
                    return attr.Value;
            }
            else
                return string.Empty;
        }

        public string findElementGetChildText(string element)
        {
            if (findElement(element))
            {
                // InnerText joins the text of all descendants, not just the direct text child.
                return (curNode.InnerText);
            }
            return string.Empty;

        }

        public bool saveToFile(string path)
        {
            try
            {

                // FileMode.Create truncates an existing file before writing.
                XMLFileStream = new FileStream(path, FileMode.Create, FileAccess.Write);

                doc.Save(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();

                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Adds the elements under this document's root to the root of an existing file, so the
        /// file keeps one declaration and one root element. A missing or empty file is written
        /// whole.
        /// </summary>
        public bool appendToFile(string path)
        {
            try
            {
                if (File.Exists(path) && new FileInfo(path).Length > 0)
                {
                    XmlDocument existing = new XmlDocument();
                    existing.XmlResolver = null;
                    existing.Load(path);
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        existing.DocumentElement.AppendChild(existing.ImportNode(node, true));
                    }
                    existing.Save(path);
                    return true;
                }

                XMLFileStream = new FileStream(path, FileMode.Append, FileAccess.Write);

                doc.Save(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();

                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Any failure to open or parse the file returns false; the exception is not passed on.
        /// </summary>
        public bool loadFromFile(string path)
        {
            try
            {

                XMLFileStream = new FileStream(path, FileMode.Open, FileAccess.Read);

                doc.Load(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();
                return true;
            }
            catch
            {
                // A file that does not parse is released now, not at Dispose.
                if (XMLFileStream != null)
                {
                    XMLFileStream.Close();
                }
                return false;
            }
        }

        public string RootNode
        {
            get
            {
                return root.Name;
            }
        }

        /// <summary>
        /// If stream is open, close it
        /// </summary>
        public void Dispose()
        {
            // configstream must be "using" or "close()" or we cant save to file
            if (XMLFileStream != null)
            {
                XMLFileStream.Close();
                XMLFileStream.Dispose();
            }
        }
    }
        
}

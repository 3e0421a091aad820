/*
 * Loads an XML file into an XmlDocument, or rewrites one node's text by loading, editing and
 * saving back to the same path.
 */
using System.Xml;

namespace EVLALIO.Common
{
    /// <summary>
    /// XML 文件读写
    /// </summary>
    public static class XmlHelper
    {
        public static XmlDocument LoadXmlDoc(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        public static void UpdateNodeInnerText(string path, string xpath, string value)
        {
            XmlDocument doc = LoadXmlDoc(path);
            // Only the first node matching xpath changes, and the saved file replaces the
            // original.
            doc.SelectSingleNode(xpath).InnerText = value;
            doc.Save(path);
        }
    }
}

/*
 * Reads XML text while reporting every node's namespace URI as empty, so namespaces are ignored.
 */
using System.IO;
using System.Xml;

namespace AutoGRAPHHTTP2OLE
{
    public class NamespaceIgnorantXmlTextReader : XmlTextReader
    {
        public NamespaceIgnorantXmlTextReader(TextReader reader) : base(reader) { }

        public override string NamespaceURI
        {
            get { return string.Empty; }
        }
    }
}

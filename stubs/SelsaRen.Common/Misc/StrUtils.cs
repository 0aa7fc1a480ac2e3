// Stands in for the maker's string helpers (SelsaRen.Common.Misc.StrUtils).
using System.IO;
using System.Security;
using System.Xml;

namespace SelsaRen.Common.Misc
{
    public static class StrUtils
    {
        /// <summary>
        /// Escapes &amp;, &lt;, &gt;, quotes and apostrophes for an XML attribute value.
        /// </summary>
        public static string XmlEncode(string text)
        {
            return SecurityElement.Escape(text);
        }

        /// <summary>
        /// The document as indented XML text.
        /// </summary>
        public static string GetFormattedXml(XmlDocument document)
        {
            using (StringWriter writer = new StringWriter())
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { Indent = true }))
            {
                document.Save(xmlWriter);
                xmlWriter.Flush();
                return writer.ToString();
            }
        }
    }
}

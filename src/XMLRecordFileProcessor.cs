/*
 * Splits an XML file into one file per record: each element named by the container tag is written
 * to its own file, named from its ID tags' text, in a folder beside the source.
 */
using System.IO;
using System.Xml;

namespace Core.XMLRecords
{
    public class XMLRecordFileProcessor
    {
        public enum ProcessType
        {
            EXTRACT
        }

        private string file;
        private string containerTag;
        private string[] IDTags;

        public XMLRecordFileProcessor(string file, string containerTag, string[] IDTags)
        {
            this.file = file;
            this.containerTag = containerTag;
            this.IDTags = IDTags;
        }

        public void Process(ProcessType type)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // For data/orders.xml this is data/orders.
            string dir = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file));
            Directory.CreateDirectory(dir);
            foreach (XmlElement record in doc.GetElementsByTagName(containerTag))
            {
                string[] ids = new string[IDTags.Length];
                for (int i = 0; i < IDTags.Length; i++)
                {
                    // Uses the first matching descendant at any depth; a missing tag leaves an
                    // empty part.
                    XmlNode id = record.GetElementsByTagName(IDTags[i])[0];
                    ids[i] = id == null ? "" : id.InnerText;
                }
                // IDs A and B give A_B.xml; records with equal IDs get the same name, so the later
                // one overwrites the earlier.
                using (XmlWriter writer = XmlWriter.Create(Path.Combine(dir, string.Join("_", ids) + ".xml")))
                {
                    record.WriteTo(writer);
                }
            }
        }
    }
}

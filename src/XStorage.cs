using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace X_Araber
{
    public class XStorage
    {
        /// <summary>
        /// Reads the embedded resource whose name ends with the file name, e.g. "Zeitlinie_en.xml",
        /// and deserializes it to T.
        /// </summary>
        public static async Task<T> GetEmbeddedXML<T>(string fileName)
        {
            Assembly assembly = typeof(XStorage).GetTypeInfo().Assembly;
            string resourceName = assembly.GetManifestResourceNames().First(name => name.EndsWith("." + fileName));
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                string xml = await reader.ReadToEndAsync();
                return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
            }
        }
    }
}

using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Gunslinger.Utilities
{
    /// <summary>
    /// Class with helper methods for xml serisalisation and deserialistaion.
    /// It will also write to and read from from file.
    /// </summary>
    public static class Serialisation
    {
        /// <summary>
        /// Serialise an object.
        /// </summary>
        /// <returns>XML</returns>
        public static string Serialise<T>(T obj) where T : class
        {
            using (var sw = new StringWriter())
            {
                var serialiser = new XmlSerializer(typeof(T));
                serialiser.Serialize(sw, obj);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Serialise an object and write it to file.
        /// </summary>
        /// <param name="filePath">Path to serialised file.</param>
        public static void SerialiseToFile<T>(T obj, string filePath) where T : class
        {
            // StreamWriter overwrites any file already at filePath; a failed Serialize can leave
            // it partly written.
            using (var writer = new StreamWriter(filePath))
            {
                var serialiser = new XmlSerializer(typeof(T));
                serialiser.Serialize(writer, obj);
                writer.Close();
            }
        }

        /// <summary>
        /// Deserialize xml string, into a typed instance of 'T'
        /// </summary>
        /// <param name="xml">XML Document.</param>
        /// <returns>An instance of 'T'</returns>
        public static T Deserialize<T>(string xml) where T : class
        {
            var serialiser = new XmlSerializer(typeof(T));
            using (var r = new StringReader(xml))
            {
                var reader = new XmlTextReader(r);
                // Setting the resolver to null stops the reader fetching external DTDs or entities
                // named in the input.
                reader.XmlResolver = null;
                // The "as" cast yields null, not an exception, when the root deserialises to a
                // type other than T.
                var obj = serialiser.Deserialize(reader) as T;
                reader.Close();
                return obj;
            }
        }

        /// <summary>
        /// Read and deserialize an xml file, into a typed instance of 'T'
        /// </summary>
        /// <param name="filePath">Path to the XML file to read.</param>
        /// <returns>An instance of 'T'</returns>
        public static T DeserializeFromFile<T>(string filePath) where T : class
        {
            // Unlike Deserialize, this reads through the serialiser's default reader settings,
            // with no resolver turned off.
            using (var reader = new StreamReader(filePath))
            {
                var serialiser = new XmlSerializer(typeof (T));
                var obj = serialiser.Deserialize(reader) as T;
                reader.Close();
                return obj;
            }
        }
    }
}

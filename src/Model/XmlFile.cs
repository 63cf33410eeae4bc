using System.IO;
using System.Xml.Serialization;

namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Reads and writes the model's files as XML.
    /// </summary>
    internal static class XmlFile
    {
        /// <summary>
        /// Reads an object of type T from the file
        /// </summary>
        /// <param name="path">path</param>
        public static T Load<T>(string path)
        {
            using (TextReader reader = new StreamReader(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>
        /// Writes the object to the file, replacing it
        /// </summary>
        /// <param name="path">path</param>
        /// <param name="value">value</param>
        public static void Save<T>(string path, T value)
        {
            using (TextWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(T)).Serialize(writer, value);
        }
    }
}

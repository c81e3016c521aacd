using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace scoreboard_2019
{
    /// <summary>
    /// Writes and reads a whole object graph, such as the season, as one binary file.
    /// </summary>
    public static class BinarySerialization
    {
        public static void WriteToBinaryFile<T>(string filePath, T objectToWrite, bool append = false)
        {
            using (Stream stream = File.Open(filePath, append ? FileMode.Append : FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, objectToWrite);
            }
        }

        public static T ReadFromBinaryFile<T>(string filePath)
        {
            using (Stream stream = File.Open(filePath, FileMode.Open))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}

/*
 * Appends an object's indented JSON serialization to a file, followed by a newline.
 */
using System.IO;
using Newtonsoft.Json;

namespace Common
{
    public static class Functions
    {
        public static void WriteObjectToFile(string path, object @object)
        {
            // Append mode creates a missing file and keeps earlier content, so repeated calls
            // stack JSON blocks one after another.
            using (FileStream fs = new FileStream(path, FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteLine(JsonConvert.SerializeObject(@object, Formatting.Indented));
                }
            }
        }
    }
}

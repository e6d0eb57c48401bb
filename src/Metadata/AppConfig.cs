using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Metadata
{
    /// <summary>
    /// Reads the numbers the program uses from AppConfig.txt, embedded with the program: one "id value"
    /// a line. An id missing from the table throws KeyNotFoundException.
    /// </summary>
    internal sealed class AppConfig
    {
        /// <summary>
        /// Filled on first use and then kept. There is no lock, so two first calls at once may each
        /// read the resource.
        /// </summary>
        private static Dictionary<int, string> values;

        internal static int Get(int id)
        {
            return int.Parse(Value(id), CultureInfo.InvariantCulture);
        }

        internal static float GetSingle(int id)
        {
            return float.Parse(Value(id), CultureInfo.InvariantCulture);
        }

        internal static double GetDouble(int id)
        {
            return double.Parse(Value(id), CultureInfo.InvariantCulture);
        }

        private static string Value(int id)
        {
            if (values == null)
            {
                var table = new Dictionary<int, string>();
                using (var reader = new StreamReader(typeof(AppConfig).Assembly.GetManifestResourceStream("Metadata.AppConfig.txt")))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] parts = line.Split(' ');
                        // Each line must be an id, one space and a value. A blank line throws, and
                        // a repeated id keeps the last value.
                        table[int.Parse(parts[0], CultureInfo.InvariantCulture)] = parts[1];
                    }
                }
                values = table;
            }
            return values[id];
        }
    }
}

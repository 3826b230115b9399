using System.Collections.Generic;

namespace Altetro
{
    public static partial class Data
    {
        /// <summary>
        /// The domains of the firm's database (name, definition), in the order they are created;
        /// the schema in db/ declares its columns with plain types and defines none.
        /// </summary>
        public static Dictionary<string, string> Domain = new Dictionary<string, string>();
    }
}

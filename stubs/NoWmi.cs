// Stand-in for the WMI query (System.Management.ManagementObjectSearcher) that BaseReport uses to
// look for a PDF printer. Mono has no WMI: its searcher throws NotImplementedException. A host
// without WMI finds no objects, so every query here gives none, and BaseReport then writes the
// PDF itself (myPdf). Only the members called are here.
using System.Collections;

namespace Altetro
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString) { }

        public IEnumerable Get() { return new object[0]; }
    }
}

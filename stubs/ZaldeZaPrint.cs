// Stand-in for the namespace zaldeZa.Print that RadMaticnaRep.cs names in a using directive. The one
// member used from it, NaslovRep.Naslovnica, is the program's own (src/XNaslov.cs, namespace
// Altetro), so the namespace holds nothing here.
namespace zaldeZa.Print { }

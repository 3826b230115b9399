// ProstorKom's files take `using Javax;`; the controls they use (IntEdit, NumEdit, DateEdit) are in
// Altetro, so the namespace holds nothing of its own.
namespace Javax
{
}

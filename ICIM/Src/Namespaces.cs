// Namespaces that files of this program name in a using directive but take nothing from
// (BIPFile: ICIM.Src.Module.IMEPI; BIPParMapping, BIPParSimulation: ICIM.Src.Utils;
// MAPControlFile: ICIM.QForm). Declaring them lets those directives compile.
namespace ICIM.Src.Module.IMEPI
{
}

namespace ICIM.Src.Utils
{
}

namespace ICIM.QForm
{
}

using Ixrifen.Bnr;
using Ixrifen.Bnr.Module;


namespace Ixrifen.Bnr
{
}

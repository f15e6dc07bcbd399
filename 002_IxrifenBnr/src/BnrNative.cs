namespace Ixrifen.Bnr
{
}

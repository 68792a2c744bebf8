namespace PkgCS
{
}

namespace PkgCS
{
    /// <summary>
    /// Identity of the PkgCS metadata library: its version is the newest protocol version the
    /// records here know, which the login head carries.
    /// </summary>
    public class MetaLib
    {
        public static int getVersion() { return (int)CSPKG.CURRVERSION; }
    }
}

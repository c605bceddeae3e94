// Stand-in for the SmartFox client's logging namespace (plain stand-in): the code only imports it.
namespace Sfs2X.Logging
{
    public enum LogLevel
    {
        DEBUG,
        INFO,
        WARN,
        ERROR,
    }
}

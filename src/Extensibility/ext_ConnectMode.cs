/*
 * Connect mode Office passes to OnConnection; only the startup value, 1, has a name here.
 */
namespace Extensibility
{
    public enum ext_ConnectMode
    {
        ext_cm_Startup = 1
    }
}

/*
 * Disconnect mode passed to OnDisconnection; it names no value, so a value can only be written by
 * casting an int.
 */
namespace Extensibility
{
    public enum ext_DisconnectMode
    {
    }
}

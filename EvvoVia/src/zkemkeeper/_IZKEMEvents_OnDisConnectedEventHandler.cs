/*
 * Parameterless callback for the COM event source's disconnected event; it carries no data.
 */
namespace zkemkeeper
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("fe9ded34-e159-408e-8490-b720a5e632c7", "zkemkeeper._IZKEMEvents_OnDisConnectedEventHandler")]
    public delegate void _IZKEMEvents_OnDisConnectedEventHandler();
}

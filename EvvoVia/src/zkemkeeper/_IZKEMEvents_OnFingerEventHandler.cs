/*
 * Parameterless callback for the COM event source's finger event. TypeIdentifier lets it stand for
 * the same interop type declared in other assemblies.
 */
namespace zkemkeeper
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("fe9ded34-e159-408e-8490-b720a5e632c7", "zkemkeeper._IZKEMEvents_OnFingerEventHandler")]
    public delegate void _IZKEMEvents_OnFingerEventHandler();
}

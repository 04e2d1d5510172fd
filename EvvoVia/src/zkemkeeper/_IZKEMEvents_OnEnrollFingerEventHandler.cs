/*
 * Callback for a COM finger-enrollment event. Enroll number, finger index, action result and
 * template length all arrive as integers; the attendance event passes its enroll number as a
 * string instead.
 */
namespace zkemkeeper
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("fe9ded34-e159-408e-8490-b720a5e632c7", "zkemkeeper._IZKEMEvents_OnEnrollFingerEventHandler")]
    public delegate void _IZKEMEvents_OnEnrollFingerEventHandler([In] int EnrollNumber, [In] int FingerIndex, [In] int ActionResult, [In] int TemplateLength);
}

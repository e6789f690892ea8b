/*
 * Wraps a native single-entity set prompt. It inherits every PromptEntitySet filter and flag and
 * adds only SetAllowNone, all acting on the one wrapped native object.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrEntitySetSingle")]
    public partial class PromptEntitySetSingle : PromptEntitySet
    {
        internal new unsafe AecUiPrEntitySetSingle* GetImpObj()
        {
            return (AecUiPrEntitySetSingle*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptEntitySetSingle(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptEntitySetSingle Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptEntitySetSingle(unmanagedPointer, autoDelete);
        }

        unsafe public void SetAllowNone(bool allowIt)
        {
            // The flag is marshalled as byte 1 or 0, and unlike most inherited setters the native
            // call is not passed through Interop.Check.
            AecUiPrEntitySetSingle_SetAllowNone(this.GetImpObj(), allowIt ? (byte)1 : (byte)0);
        }
    }
}

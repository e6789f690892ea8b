/*
 * Wraps a native string prompt with a default. It has no members of its own, so Value comes from
 * PromptString over the same pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrStringDef")]
    public class PromptStringDefault : PromptString
    {
        internal new unsafe AecUiPrStringDef* GetImpObj()
        {
            return (AecUiPrStringDef*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptStringDefault(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptStringDefault Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptStringDefault(unmanagedPointer, autoDelete);
        }
    }
}

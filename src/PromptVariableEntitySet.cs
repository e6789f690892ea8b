/*
 * Wraps a native variable entity-set prompt with no members beyond the cast and factory, so all
 * filters and flags come from PromptEntitySet over the same native object.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrVariableEntitySet")]
    public class PromptVariableEntitySet : PromptEntitySet
    {
        internal new unsafe AecUiPrVariableEntitySet* GetImpObj()
        {
            return (AecUiPrVariableEntitySet*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptVariableEntitySet(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptVariableEntitySet Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptVariableEntitySet(unmanagedPointer, autoDelete);
        }
    }
}

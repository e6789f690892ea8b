/*
 * Wraps a native integer prompt with a default. It adds no members, so Value and the rest come
 * from PromptInteger over the same pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrIntDef")]
    public class PromptIntegerDefault : PromptInteger
    {
        internal new unsafe AecUiPrIntDef* GetImpObj()
        {
            return (AecUiPrIntDef*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// This constructor is protected rather than protected internal like the others, so outside
        /// derived classes the only way to build an instance is Create.
        /// </summary>
        unsafe protected PromptIntegerDefault(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptIntegerDefault Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptIntegerDefault(unmanagedPointer, autoDelete);
        }
    }
}

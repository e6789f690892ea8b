/*
 * Wraps a native single-selection layer-wildcard prompt with no members beyond the cast and
 * factory, so it behaves as a PromptEntitySetSingle over that native object.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrEntitySetSingleLayerWildcard")]
    public class PromptEntitySetSingleLayerWildcard : PromptEntitySetSingle
    {
        /// <summary>
        /// Hides the single-prompt cast so code in the assembly sees the layer-wildcard native type
        /// from the same pointer.
        /// </summary>
        internal new unsafe AecUiPrEntitySetSingleLayerWildcard* GetImpObj()
        {
            return (AecUiPrEntitySetSingleLayerWildcard*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptEntitySetSingleLayerWildcard(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptEntitySetSingleLayerWildcard Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptEntitySetSingleLayerWildcard(unmanagedPointer, autoDelete);
        }
    }
}

/*
 * Wraps a native layer-wildcard entity-set prompt and adds only the pointer cast and factory. All
 * behaviour comes from the inherited PromptEntitySet members acting on the same native object.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrEntitySetLayerWildcard")]
    public class PromptEntitySetLayerWildcard : PromptEntitySet
    {
        internal new unsafe AecUiPrEntitySetLayerWildcard* GetImpObj()
        {
            return (AecUiPrEntitySetLayerWildcard*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptEntitySetLayerWildcard(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptEntitySetLayerWildcard Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptEntitySetLayerWildcard(unmanagedPointer, autoDelete);
        }
    }
}

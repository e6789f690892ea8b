/*
 * Wraps a native keyword prompt with a default. It adds only the cast and factory, so Value and
 * SetAllowNone are inherited from PromptKeyword.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrKeyWordDef")]
    public class PromptKeywordDefault : PromptKeyword
    {
        internal new unsafe AecUiPrKeyWordDef* GetImpObj()
        {
            return (AecUiPrKeyWordDef*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptKeywordDefault(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptKeywordDefault Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptKeywordDefault(unmanagedPointer, autoDelete);
        }
    }
}

/*
 * Wraps a native point prompt and exposes four option setters. Each converts its bool to byte 1 or
 * 0 and calls native code without Interop.Check. This class declares no result getter.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrPoint")]
    public partial class PromptPoint : PromptBase
    {
        internal new unsafe AecUiPrPoint* GetImpObj()
        {
            return (AecUiPrPoint*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptPoint(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptPoint Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptPoint(unmanagedPointer, autoDelete);
        }

        unsafe public void SetUseBasePoint(bool value)
        {
            AecUiPrPoint_SetUseBasePoint(this.GetImpObj(), value ? (byte)1 : (byte)0);
        }

        unsafe public void SetUseDashedLine(bool value)
        {
            AecUiPrPoint_SetUseDashedLine(this.GetImpObj(), value ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// The flag is forwarded as given, not inverted: true is sent as 1 to the native
        /// no-limits-check setter.
        /// </summary>
        unsafe public void SetNoLimitsCheck(bool noCheck)
        {
            AecUiPrPoint_SetNoLimitsCheck(this.GetImpObj(), noCheck ? (byte)1 : (byte)0);
        }

        unsafe public void SetAllowNone(bool value)
        {
            AecUiPrPoint_SetAllowNone(this.GetImpObj(), value ? (byte)1 : (byte)0);
        }
    }
}

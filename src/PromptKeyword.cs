/*
 * Wraps a native keyword prompt, reading the chosen keyword back as a managed string and
 * forwarding an allow-none flag. Both members act on the single native object behind the wrapper.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrKeyWord")]
    public partial class PromptKeyword : PromptBase
    {
        internal new unsafe AecUiPrKeyWord* GetImpObj()
        {
            return (AecUiPrKeyWord*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptKeyword(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptKeyword Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptKeyword(unmanagedPointer, autoDelete);
        }

        [Category("Miscellaneous")]
        public unsafe string Value
        {
            get
            {
                // new string copies the native null-terminated character buffer into a fresh
                // managed string on each get. A null pointer yields an empty string.
                return new string(AecUiPrKeyWord_getValue(this.GetImpObj()));
            }
        }

        unsafe public void SetAllowNone(bool allowIt)
        {
            // Sent as byte 1 or 0; the native call is not passed through Interop.Check.
            AecUiPrKeyWord_SetAllowNone(this.GetImpObj(), allowIt ? (byte)1 : (byte)0);
        }
    }
}

/*
 * Wraps a native string prompt. Apart from the cast and factory it adds only a read-only Value,
 * which is copied from the native object on each read.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrString")]
    public partial class PromptString : PromptBase
    {
        internal new unsafe AecUiPrString* GetImpObj()
        {
            return (AecUiPrString*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptString(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptString Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptString(unmanagedPointer, autoDelete);
        }

        [System.ComponentModel.Category("Miscellaneous")]
        public unsafe string Value
        {
            get
            {
                // Copies the native null-terminated buffer into a new managed string every time; a
                // null pointer gives an empty string.
                return new string(AecUiPrString_getValue(this.GetImpObj()));
            }
        }
    }
}

/*
 * Wraps a native integer prompt. Beyond the pointer cast and factory it adds only the read-only
 * Value, which is taken from the native object on each read.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrInt")]
    public partial class PromptInteger : PromptBase
    {
        internal new unsafe AecUiPrInt* GetImpObj()
        {
            return (AecUiPrInt*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptInteger(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptInteger Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptInteger(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// Value has no setter here and is fetched anew on every get, so it reflects whatever the
        /// native prompt holds at that moment.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe int Value
        {
            get
            {
                return AecUiPrInt_getValue(this.GetImpObj());
            }
        }

    }
}

/*
 * Wraps a native subentity prompt on top of the inherited PromptEntitySet members. It adds options
 * for allow-none, multiple selection and a filter type, and results for data validity, pick count
 * and per-pick GS markers. All three option setters pass their native status to Interop.Check.
 */
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrSubentity")]
    public partial class PromptSubentity : PromptEntitySet
    {
        internal new unsafe AecUiPrSubentity* GetImpObj()
        {
            return (AecUiPrSubentity*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptSubentity(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptSubentity Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptSubentity(unmanagedPointer, autoDelete);
        }

        unsafe public void SetAllowNone(bool value)
        {
            // The flag is sent as byte 1 or 0, and the status is checked, unlike SetAllowNone on
            // PromptEntitySetSingle.
            Interop.Check(AecUiPrSubentity_SetAllowNone(this.GetImpObj(), value ? (byte)1 : (byte)0));
        }

        unsafe public void SetAllowMultipleSelect(bool value)
        {
            Interop.Check(AecUiPrSubentity_SetAllowMultipleSelect(this.GetImpObj(), value ? (byte)1 : (byte)0));
        }

        unsafe public void SetFilterType(int type)
        {
            // The integer is forwarded unchanged; nothing on the managed side limits which values
            // are accepted.
            Interop.Check(AecUiPrSubentity_SetFilterType(this.GetImpObj(), type));
        }

        [Category("Miscellaneous")]
        public unsafe bool ValidSubEntityData
        {
            get
            {
                return AecUiPrSubentity_GetValidSubEntityData(this.GetImpObj()) != 0;
            }
        }

        [Category("Miscellaneous")]
        public unsafe int PickCount
        {
            get
            {
                // The count is read from the native object on each get, so it changes whenever the
                // native pick data changes.
                return AecUiPrSubentity_GetPickCount(this.GetImpObj());
            }
        }

        unsafe public long GsMarkerAt(int index)
        {
            // The index is forwarded unchecked, and it is not compared with PickCount here. For
            // example, with a PickCount of 3, an index of 5 would still reach native code.
            return AecUiPrSubentity_GetGsMarkerAt(this.GetImpObj(), index);
        }
    }
}

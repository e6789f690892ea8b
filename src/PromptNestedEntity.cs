/*
 * Extends the PromptEntity wrapper for a native nested-entity prompt. It adds a transspatial
 * option and a specific-when-nested option, plus pick results: whether the pick was transspatial,
 * the EntityLocation and the GS marker. Option setters pass the managed bool straight to native
 * code. Of the setters, only FilterEntitiesNotInWorkSet routes its result through Interop.Check.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrNestedEntity")]
    public partial class PromptNestedEntity : PromptEntity
    {
        internal new unsafe AecUiPrNestedEntity* GetImpObj()
        {
            return (AecUiPrNestedEntity*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptNestedEntity(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptNestedEntity Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptNestedEntity(unmanagedPointer, autoDelete);
        }

        unsafe public void SetAllowTransspatial(bool value)
        {
            // The bool is passed as is, not as a byte, and no native status is checked.
            AecUiPrNestedEntity_SetAllowTransspatial(this.GetImpObj(), value);
        }

        [Category("Miscellaneous")]
        public unsafe bool WasTransspatiallySelected
        {
            get
            {
                // The native call returns a bool here, not an integer flag, so it is returned
                // as it is instead of compared with zero.
                return AecUiPrNestedEntity_GetWasTransspatiallySelected(this.GetImpObj());
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool FilterEntitiesNotInWorkSet
        {
            get
            {
                // Unlike the PromptEntitySet property of the same name, this native getter returns
                // bool, so there is no comparison with zero.
                return AecUiPrNestedEntity_GetFilterEntitiesNotInWorkSet(this.GetImpObj());
            }
            set
            {
                Interop.Check(AecUiPrNestedEntity_SetFilterEntitiesNotInWorkSet(this.GetImpObj(), value));
            }
        }

        [Category("Miscellaneous")]
        public unsafe EntityLocation EntityLocation
        {
            get
            {
                // The native value is cast to EntityLocation without a range check, so a number
                // that matches no enum member passes through unchanged.
                return (EntityLocation)AecUiPrNestedEntity_GetEntityLocation(this.GetImpObj());
            }
        }

        [Category("Miscellaneous")]
        public unsafe long GsMarker
        {
            get
            {
                return AecUiPrNestedEntity_GetGsMarker(this.GetImpObj());
            }
        }

        unsafe public void SetPromptForSpecificWhenNested(bool value)
        {
            // Like SetAllowTransspatial, this passes the bool directly and is not wrapped in
            // Interop.Check.
            AecUiPrNestedEntity_SetPromptForSpecificWhenNested(this.GetImpObj(), value);
        }
    }
}

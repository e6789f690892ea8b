using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrNestedEntity")]
    public partial class PromptNestedEntity : PromptEntity
    {
        /// <summary>
        /// The cast is only valid when the native object is a nested-entity prompt.
        /// </summary>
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

        /// <summary>
        /// The bool goes to native code directly and the result is not checked.
        /// </summary>
        unsafe public void SetAllowTransspatial(bool value)
        {
            AecUiPrNestedEntity_SetAllowTransspatial(this.GetImpObj(), value);
        }

        [Category("Miscellaneous")]
        public unsafe bool WasTransspatiallySelected
        {
            get
            {
                // The native call returns a bool here, not an integer flag, so it is negated
                // instead of compared with zero.
                int ret_val = !AecUiPrNestedEntity_GetWasTransspatiallySelected(this.GetImpObj()) ? 0 : 1;
                return ret_val != 0;
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool FilterEntitiesNotInWorkSet
        {
            get
            {
                int ret_val = !AecUiPrNestedEntity_GetFilterEntitiesNotInWorkSet(this.GetImpObj()) ? 0 : 1;
                return ret_val != 0;
            }
            set
            {
                // A native failure status becomes an exception through Interop.Check.
                Interop.Check(AecUiPrNestedEntity_SetFilterEntitiesNotInWorkSet(this.GetImpObj(), value));
            }
        }

        [Category("Miscellaneous")]
        public unsafe EntityLocation EntityLocation
        {
            get
            {
                // Casts the raw native value straight to the enum; a value with no matching member
                // still passes through unchanged.
                Autodesk.Aec.ApplicationServices.Utility.EntityLocation ret_val = (Autodesk.Aec.ApplicationServices.Utility.EntityLocation)(AecUiPrNestedEntity_GetEntityLocation(this.GetImpObj()));
                return ret_val;
            }
        }

        [Category("Miscellaneous")]
        public unsafe long GsMarker
        {
            get
            {
                // The marker is returned exactly as the native prompt reports it, with no check
                // that a pick happened.
                long ret_val = AecUiPrNestedEntity_GetGsMarker(this.GetImpObj());
                return ret_val;
            }
        }

        unsafe public void SetPromptForSpecificWhenNested(bool value)
        {
            AecUiPrNestedEntity_SetPromptForSpecificWhenNested(this.GetImpObj(), value);
        }
    }
}

/*
 * Exposes a native entity-set prompt to managed code. Each member casts the wrapped unmanaged
 * pointer to the native type and forwards to one native entry point, so all members share that
 * single native object as their state. AddAllowedClass and AddAllowedClassifications add selection
 * filters, and the boolean properties read and write flags on that same object. Getters treat any
 * nonzero native result as true, while setters send either byte 1 or 0 or a plain bool, depending
 * on what the native call takes.
 */
using Autodesk.Aec.DatabaseServices;
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrEntitySet")]
    public partial class PromptEntitySet : PromptBase
    {
        /// <summary>
        /// Hides the base GetImpObj and reinterprets the same unmanaged pointer as the entity-set
        /// native type. No type check is made, so this relies on the wrapper having been built over
        /// that native type.
        /// </summary>
        internal new unsafe AecUiPrEntitySet* GetImpObj()
        {
            return (AecUiPrEntitySet*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptEntitySet(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Factory that hides the base Create. It wraps an existing native pointer and forwards
        /// autoDelete unchanged to the base constructor, allocating nothing native itself.
        /// </summary>
        unsafe new public static PromptEntitySet Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptEntitySet(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// A null RXClass is not rejected; it is sent to native code as a null class pointer.
        /// doIsATest is marshalled as byte 1 or 0.
        /// </summary>
        unsafe public void AddAllowedClass(Autodesk.AutoCAD.Runtime.RXClass type, bool doIsATest)
        {
            AcRxClass* nativeType = null;
            if (type != null)
                nativeType = (AcRxClass*)type.UnmanagedObject.ToPointer();
            Interop.Check(AecUiPrEntitySet_AddAllowedClass_AcRxClass_bool(this.GetImpObj(), nativeType, doIsATest ? (byte)1 : (byte)0));
        }

        /// <summary>
        /// As in AddAllowedClass, a null collection is not rejected and reaches the native call as
        /// a null array pointer.
        /// </summary>
        unsafe public void AddAllowedClassifications(Autodesk.Aec.DatabaseServices.ClassificationCollection classifications)
        {
            AecClassificationArray* nativeClassifications = null;
            if (classifications != null)
                nativeClassifications = (AecClassificationArray*)classifications.UnmanagedObject.ToPointer();
            Interop.Check(AecUiPrEntitySet_AddAllowedClassifications_AecClassificationArray(this.GetImpObj(), nativeClassifications));
        }

        [Category("Miscellaneous")]
        public unsafe bool FilterLockedLayers
        {
            get
            {
                return AecUiPrEntitySet_GetFilterLockedLayers(this.GetImpObj()) != 0;
            }
            set
            {
                Interop.Check(AecUiPrEntitySet_SetFilterLockedLayers(this.GetImpObj(), value ? (byte)1 : (byte)0));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool DisallowPickfirstSet
        {
            get
            {
                return AecUiPrEntitySet_IsDisAllowPickfirstSet(this.GetImpObj()) != 0;
            }
            set
            {
                Interop.Check(AecUiPrEntitySet_SetDisAllowPickfirstSet(this.GetImpObj(), value ? (byte)1 : (byte)0));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool RejectNonCurrentSpace
        {
            get
            {
                return AecUiPrEntitySet_getRejectNonCurrentSpace(this.GetImpObj()) != 0;
            }
            set
            {
                // Unlike FilterLockedLayers, this native setter takes the bool directly, so there
                // is no byte conversion; the getter still compares an integer with zero.
                Interop.Check(AecUiPrEntitySet_setRejectNonCurrentSpace(this.GetImpObj(), value));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool RejectPaperSpaceViewport
        {
            get
            {
                return AecUiPrEntitySet_getRejectPaperSpaceViewport(this.GetImpObj()) != 0;
            }
            set
            {
                Interop.Check(AecUiPrEntitySet_setRejectPaperSpaceViewport(this.GetImpObj(), value));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool FilterEntitiesNotInWorkSet
        {
            get
            {
                return AecUiPrEntitySet_getFilterEntitiesNotInWorkSet(this.GetImpObj()) != 0;
            }
            set
            {
                Interop.Check(AecUiPrEntitySet_setFilterEntitiesNotInWorkSet(this.GetImpObj(), value));
            }
        }

        /// <summary>
        /// This is the only call in the class whose native result is not passed to Interop.Check.
        /// </summary>
        unsafe public void SetSkipFullReset(bool skipFullReset)
        {
            AecUiPrEntitySet_SetSkipFullReset(this.GetImpObj(), skipFullReset ? (byte)1 : (byte)0);
        }
    }
}

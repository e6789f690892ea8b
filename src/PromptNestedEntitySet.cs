using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrNestedEntitySet")]
    public partial class PromptNestedEntitySet : PromptBase
    {
        /// <summary>
        /// The cast is only valid when the native object is a nested entity-set prompt.
        /// </summary>
        internal new unsafe AecUiPrNestedEntitySet* GetImpObj()
        {
            return (AecUiPrNestedEntitySet*)this.UnmanagedObject.ToPointer();
        }

        unsafe protected internal PromptNestedEntitySet(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe new public static PromptNestedEntitySet Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PromptNestedEntitySet(unmanagedPointer, autoDelete);
        }

        unsafe public void SetAllowTransspatial(bool value)
        {
            AecUiPrNestedEntitySet_SetAllowTransspatial(this.GetImpObj(), value ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// The index is passed to native code unchecked, so the caller must keep it within the
        /// selected set.
        /// </summary>
        unsafe public bool WasTransspatiallySelected(int index)
        {
            int ret_val = !AecUiPrNestedEntitySet_WasTransspatiallySelected(this.GetImpObj(), index) ? 0 : 1;
            return ret_val != 0;
        }

        [Category("Miscellaneous")]
        public unsafe Autodesk.Aec.DatabaseServices.ObjectIdAndBlockReferencePathCollection IdAndBlockRefPathContainer
        {
            get
            {
                // The returned collection is created with autoDelete false, so it does not own the
                // native container. It must not be used after this prompt's native object is
                // freed.
                AecIdAndBlockRefPathContainer* ret_val_tmp = AecUiPrNestedEntitySet_IdAndBlockRefPathContainer(this.GetImpObj());
                IntPtr ret_val_tmp_ipr = new System.IntPtr(ret_val_tmp);
                Autodesk.Aec.DatabaseServices.ObjectIdAndBlockReferencePathCollection ret_val = Autodesk.Aec.DatabaseServices.ObjectIdAndBlockReferencePathCollection.Create(ret_val_tmp_ipr, false);
                return ret_val;
            }
        }

        [Category("Miscellaneous")]
        public unsafe SelectionSetStatus LastSelectionSetStatus
        {
            get
            {
                // Casts the native status directly to SelectionSetStatus without checking the
                // value.
                Autodesk.Aec.DatabaseServices.SelectionSetStatus ret_val = (Autodesk.Aec.DatabaseServices.SelectionSetStatus)(AecUiPrNestedEntitySet_LastSelectionSetStatus(this.GetImpObj()));
                return ret_val;
            }
        }

        /// <summary>
        /// The index is not range-checked on the managed side.
        /// </summary>
        unsafe public EntityLocation EntityLocation(int index)
        {
            Autodesk.Aec.ApplicationServices.Utility.EntityLocation ret_val = (Autodesk.Aec.ApplicationServices.Utility.EntityLocation)(AecUiPrNestedEntitySet_GetEntityLocation(this.GetImpObj(), index));
            return ret_val;
        }

        /// <summary>
        /// A null class becomes a null native pointer; native errors surface through Interop.Check.
        /// </summary>
        unsafe public void AddAllowedClass(Autodesk.AutoCAD.Runtime.RXClass classType, bool doIsATest)
        {
            AcRxClass* classType_tmp = null;
            if (classType != null)
                classType_tmp = (AcRxClass*)classType.UnmanagedObject.ToPointer();
            Interop.Check(AecUiPrNestedEntitySet_AddAllowedClass(this.GetImpObj(), classType_tmp, doIsATest ? (byte)1 : (byte)0));
        }

        [Category("Miscellaneous")]
        public unsafe bool FilterLockedLayers
        {
            get
            {
                int ret_val = AecUiPrNestedEntitySet_GetFilterLockedLayers(this.GetImpObj()) == 0 ? 0 : 1;
                return ret_val != 0;
            }
            set
            {
                Interop.Check(AecUiPrNestedEntitySet_SetFilterLockedLayers(this.GetImpObj(), value ? (byte)1 : (byte)0));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool DisallowPickfirstSet
        {
            get
            {
                int ret_val = AecUiPrNestedEntitySet_IsDisAllowPickfirstSet(this.GetImpObj()) == 0 ? 0 : 1;
                return ret_val != 0;
            }
            set
            {
                Interop.Check(AecUiPrNestedEntitySet_SetDisAllowPickfirstSet(this.GetImpObj(), value ? (byte)1 : (byte)0));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool FilterEntitiesNotInWorkSet
        {
            get
            {
                int ret_val = AecUiPrNestedEntitySet_getFilterEntitiesNotInWorkSet(this.GetImpObj()) == 0 ? 0 : 1;
                return ret_val != 0;
            }
            set
            {
                // Unlike RejectNoneCurrentSpace, this setter converts the bool to a byte.
                Interop.Check(AecUiPrNestedEntitySet_setFilterEntitiesNotInWorkSet(this.GetImpObj(), value ? (byte)1 : (byte)0));
            }
        }

        /// <summary>
        /// A null filter goes through as a null pointer, and the native result is not checked.
        /// </summary>
        unsafe public void AppendFilter(Autodesk.Aec.DatabaseServices.EntityCollectorFilter filter)
        {
            AecEntityCollectorFilter* filter_tmp = null;
            if (filter != null)
                filter_tmp = (AecEntityCollectorFilter*)filter.UnmanagedObject.ToPointer();
            AecUiPrNestedEntitySet_AppendFilter(this.GetImpObj(), filter_tmp);
        }

        [Category("Miscellaneous")]
        public unsafe bool AutoSelectTopMostBlock
        {
            get
            {
                int ret_val = AecUiPrNestedEntitySet_GetAutoSelectTopMostBlock(this.GetImpObj()) == 0 ? 0 : 1;
                
                return ret_val != 0;
            }
            set
            {
                // The setter ignores the native result, while the other properties check theirs.
                AecUiPrNestedEntitySet_SetAutoSelectTopMostBlock(this.GetImpObj(), value ? (byte)1 : (byte)0);
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool UseCrossingWindow
        {
            get
            {
                // This property is read-only; this class exposes no setter for it.
                int ret_val = AecUiPrNestedEntitySet_GetUseCrossingWindow(this.GetImpObj()) == 0 ? 0 : 1;
                return ret_val != 0;
            }
        }

        unsafe public void SetUseCurrentViewport(bool use)
        {
            // Checked with Interop.Check, unlike SetSkipFullReset below.
            Interop.Check(AecUiPrNestedEntitySet_SetUseCurrentViewport(this.GetImpObj(), use ? (byte)1 : (byte)0));
        }

        unsafe public void SetSkipFullReset(bool value)
        {
            AecUiPrNestedEntitySet_SetSkipFullReset(this.GetImpObj(), value ? (byte)1 : (byte)0);
        }

        [Category("Miscellaneous")]
        public unsafe bool RejectNoneCurrentSpace
        {
            get
            {
                int ret_val = AecUiPrNestedEntitySet_getRejectNoneCurrentSpace(this.GetImpObj()) == 0 ? 0 : 1;
                return ret_val != 0;
            }
            set
            {
                Interop.Check(AecUiPrNestedEntitySet_setRejectNoneCurrentSpace(this.GetImpObj(), value));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool RejectPaperSpaceViewport
        {
            get
            {
                int ret_val = AecUiPrNestedEntitySet_getRejectPaperSpaceViewport(this.GetImpObj()) == 0 ? 0 : 1;
                return ret_val != 0;
            }
            set
            {
                Interop.Check(AecUiPrNestedEntitySet_setRejectPaperSpaceViewport(this.GetImpObj(), value));
            }
        }

        /// <summary>
        /// The bool is passed to native code directly and nothing is checked.
        /// </summary>
        unsafe public void SetUserHighLightFlag(bool value)
        {
            AecUiPrNestedEntitySet_SetUserHighLightFlag(this.GetImpObj(), value);
        }
    }
}

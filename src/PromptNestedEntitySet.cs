/*
 * Wraps a native nested entity-set prompt. It derives from PromptBase directly, not from
 * PromptEntitySet, so it declares its own filter members against separate native entry points:
 * allowed classes, locked layers, pickfirst, work set, current space, paper-space viewport and
 * appended collector filters. Results are read per pick by index through WasTransspatiallySelected
 * and EntityLocation, or as a whole through IdAndBlockRefPathContainer and LastSelectionSetStatus.
 * Configuration and result members all act on the one native object the wrapper points to.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Wrapper("AecUiPrNestedEntitySet")]
    public partial class PromptNestedEntitySet : PromptBase
    {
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
            // Unlike PromptNestedEntity.SetAllowTransspatial, this native call takes the flag as
            // byte 1 or 0, and its result is not checked.
            AecUiPrNestedEntitySet_SetAllowTransspatial(this.GetImpObj(), value ? (byte)1 : (byte)0);
        }

        unsafe public bool WasTransspatiallySelected(int index)
        {
            // The index is forwarded without any managed bounds check, so its valid range is
            // whatever the native selection holds.
            return AecUiPrNestedEntitySet_WasTransspatiallySelected(this.GetImpObj(), index);
        }

        [Category("Miscellaneous")]
        public unsafe ObjectIdAndBlockReferencePathCollection IdAndBlockRefPathContainer
        {
            get
            {
                // Each get builds a new collection wrapper over the native container pointer.
                // autoDelete is false, so the wrapper is not marked to delete a container obtained
                // from this prompt's native object.
                AecIdAndBlockRefPathContainer* container = AecUiPrNestedEntitySet_IdAndBlockRefPathContainer(this.GetImpObj());
                return ObjectIdAndBlockReferencePathCollection.Create(new IntPtr(container), false);
            }
        }

        [Category("Miscellaneous")]
        public unsafe SelectionSetStatus LastSelectionSetStatus
        {
            get
            {
                // The native integer is cast to SelectionSetStatus without validation, so values
                // outside the enum pass through.
                return (SelectionSetStatus)AecUiPrNestedEntitySet_LastSelectionSetStatus(this.GetImpObj());
            }
        }

        /// <summary>
        /// A method rather than a property because it takes a pick index. As with the index in
        /// WasTransspatiallySelected, the index is not checked, and the native result is cast to
        /// the enum unvalidated.
        /// </summary>
        unsafe public EntityLocation EntityLocation(int index)
        {
            return (EntityLocation)AecUiPrNestedEntitySet_GetEntityLocation(this.GetImpObj(), index);
        }

        unsafe public void AddAllowedClass(Autodesk.AutoCAD.Runtime.RXClass classType, bool doIsATest)
        {
            // A null classType is sent on as a null native class pointer; doIsATest becomes byte 1
            // or 0.
            AcRxClass* nativeClassType = null;
            if (classType != null)
                nativeClassType = (AcRxClass*)classType.UnmanagedObject.ToPointer();
            Interop.Check(AecUiPrNestedEntitySet_AddAllowedClass(this.GetImpObj(), nativeClassType, doIsATest ? (byte)1 : (byte)0));
        }

        [Category("Miscellaneous")]
        public unsafe bool FilterLockedLayers
        {
            get
            {
                return AecUiPrNestedEntitySet_GetFilterLockedLayers(this.GetImpObj()) != 0;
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
                return AecUiPrNestedEntitySet_IsDisAllowPickfirstSet(this.GetImpObj()) != 0;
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
                // Both directions use integer flags here, whereas PromptNestedEntity's property of
                // the same name uses bool.
                return AecUiPrNestedEntitySet_getFilterEntitiesNotInWorkSet(this.GetImpObj()) != 0;
            }
            set
            {
                Interop.Check(AecUiPrNestedEntitySet_setFilterEntitiesNotInWorkSet(this.GetImpObj(), value ? (byte)1 : (byte)0));
            }
        }

        unsafe public void AppendFilter(Autodesk.Aec.DatabaseServices.EntityCollectorFilter filter)
        {
            // A null filter is not rejected and is sent as a null native pointer. This call is not
            // wrapped in Interop.Check.
            AecEntityCollectorFilter* nativeFilter = null;
            if (filter != null)
                nativeFilter = (AecEntityCollectorFilter*)filter.UnmanagedObject.ToPointer();
            AecUiPrNestedEntitySet_AppendFilter(this.GetImpObj(), nativeFilter);
        }

        [Category("Miscellaneous")]
        public unsafe bool AutoSelectTopMostBlock
        {
            get
            {
                return AecUiPrNestedEntitySet_GetAutoSelectTopMostBlock(this.GetImpObj()) != 0;
            }
            set
            {
                // Unlike the other property setters in this class, this native call's result is
                // not passed to Interop.Check.
                AecUiPrNestedEntitySet_SetAutoSelectTopMostBlock(this.GetImpObj(), value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// Read-only on the managed side; this class exposes no setter for it.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe bool UseCrossingWindow
        {
            get
            {
                return AecUiPrNestedEntitySet_GetUseCrossingWindow(this.GetImpObj()) != 0;
            }
        }

        unsafe public void SetUseCurrentViewport(bool use)
        {
            Interop.Check(AecUiPrNestedEntitySet_SetUseCurrentViewport(this.GetImpObj(), use ? (byte)1 : (byte)0));
        }

        unsafe public void SetSkipFullReset(bool value)
        {
            // Not wrapped in Interop.Check, unlike SetUseCurrentViewport.
            AecUiPrNestedEntitySet_SetSkipFullReset(this.GetImpObj(), value ? (byte)1 : (byte)0);
        }

        [Category("Miscellaneous")]
        public unsafe bool RejectNoneCurrentSpace
        {
            get
            {
                return AecUiPrNestedEntitySet_getRejectNoneCurrentSpace(this.GetImpObj()) != 0;
            }
            set
            {
                // The native setter takes the bool directly, while the getter compares an integer
                // result with zero.
                Interop.Check(AecUiPrNestedEntitySet_setRejectNoneCurrentSpace(this.GetImpObj(), value));
            }
        }

        [Category("Miscellaneous")]
        public unsafe bool RejectPaperSpaceViewport
        {
            get
            {
                return AecUiPrNestedEntitySet_getRejectPaperSpaceViewport(this.GetImpObj()) != 0;
            }
            set
            {
                Interop.Check(AecUiPrNestedEntitySet_setRejectPaperSpaceViewport(this.GetImpObj(), value));
            }
        }

        unsafe public void SetUserHighLightFlag(bool value)
        {
            // The bool is passed directly, and the native result is not checked.
            AecUiPrNestedEntitySet_SetUserHighLightFlag(this.GetImpObj(), value);
        }
    }
}

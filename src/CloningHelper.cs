/*
 * Wraps a native cloning helper that copies a set of object ids from one database to another.
 * Clone turns each managed argument into its native pointer, mapping null to a null pointer, and
 * passes the returned status to Interop.Check so a failing status surfaces as an exception. The
 * four properties are read and written directly on the same native helper that Clone receives.
 * DeleteUnmanagedObject destroys and frees that helper when the pointer is non-null.
 */
using AcRx = Autodesk.AutoCAD.Runtime;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecCloningHelper")]
	public class CloningHelper : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
        internal unsafe AecCloningHelper* GetImpObj()
		{
			return (AecCloningHelper*)this.UnmanagedObject.ToPointer();
		}

		internal static CloningHelper Create(IntPtr unmanagedPointer,
            [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return (new CloningHelper(unmanagedPointer, autoDelete));
		}

		protected internal CloningHelper(IntPtr unmanagedPointer,
            [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe void Clone(AcDb.Database sourceDb,
            								       AcDb.Database destinationDb,
            								       AcDb.ObjectIdCollection cloneIdSet,
            								       AcRx.RXClass rxClass,
            								       [MarshalAs(UnmanagedType.U1)] bool doIsATest)
		{
			AecCloningHelper* impObj = this.GetImpObj();
			AcDbDatabase* nativeSourceDb;
			// Each of the four object arguments may be null here; a null one becomes a null native
			// pointer, and what that means is left to the native Clone.
			if (sourceDb != null)
			{
				nativeSourceDb = (AcDbDatabase*)sourceDb.UnmanagedObject.ToPointer();
			}
			else
			{
				nativeSourceDb = null;
			}
			AcDbDatabase* nativeDestinationDb;
			if (destinationDb != null)
			{
				nativeDestinationDb = (AcDbDatabase*)destinationDb.UnmanagedObject.ToPointer();
			}
			else
			{
				nativeDestinationDb = null;
			}
			AcDbObjectIdCollection* nativeCloneIdSet;
			if (cloneIdSet != null)
			{
				nativeCloneIdSet = (AcDbObjectIdCollection*)cloneIdSet.UnmanagedObject.ToPointer();
			}
			else
			{
				nativeCloneIdSet = null;
			}
			AcRxClass* nativeRxClass;
			if (rxClass != null)
			{
				nativeRxClass = (AcRxClass*)rxClass.UnmanagedObject.ToPointer();
			}
			else
			{
				nativeRxClass = null;
			}
			// doIsATest passes as a bool, not as the 1 or 0 integer used by the prompt wrappers.
			AcRx.Interop.Check(NativeMethods.AecCloningHelper_Clone(impObj, nativeSourceDb, nativeDestinationDb, nativeCloneIdSet, nativeRxClass, doIsATest));
		}

		[System.ComponentModel.Category("CloningHelper")]
        public unsafe bool UseTransactions
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return NativeMethods.AecCloningHelper_UseTransactions_get(this.GetImpObj());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				AecCloningHelper* impObj = this.GetImpObj();
				// Written straight to the native helper; the wrapper keeps no copy.
				NativeMethods.AecCloningHelper_UseTransactions_set(impObj, value);
			}
		}

		[System.ComponentModel.Category("CloningHelper")]
        public unsafe bool OverwriteDependentAutoCADObjects
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return NativeMethods.AecCloningHelper_OverwriteDependentAutoCADObjects_get(this.GetImpObj());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				AecCloningHelper* impObj = this.GetImpObj();
				NativeMethods.AecCloningHelper_OverwriteDependentAutoCADObjects_set(impObj, value);
			}
		}

		[System.ComponentModel.Category("CloningHelper")]
        public unsafe bool IncludeDefaultDisplaySystem
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return NativeMethods.AecCloningHelper_IncludeDefaultDisplaySystem_get(this.GetImpObj());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				AecCloningHelper* impObj = this.GetImpObj();
				NativeMethods.AecCloningHelper_IncludeDefaultDisplaySystem_set(impObj, value);
			}
		}

		[System.ComponentModel.Category("CloningHelper")]
        public unsafe DictionaryRecordMergeBehavior MergeType
		{
			get
			{
				AecCloningHelper* impObj = this.GetImpObj();
				// Converted by numeric value in both directions, so DictionaryRecordMergeBehavior
				// must keep the same numbers as Aec.DictRecordMergeBehavior.
				return (DictionaryRecordMergeBehavior)NativeMethods.AecCloningHelper_MergeType_get(impObj);
			}
			set
			{
				AecCloningHelper* impObj = this.GetImpObj();
				global::Aec.DictRecordMergeBehavior type = (global::Aec.DictRecordMergeBehavior)value;
				NativeMethods.AecCloningHelper_MergeType_set(impObj, type);
			}
		}

		protected override unsafe void DeleteUnmanagedObject()
		{
			AecCloningHelper* impObj = this.GetImpObj();
			if (impObj != null)
			{
				// Destroy runs before Delete releases the memory; a null pointer skips both.
				NativeMethods.AecCloningHelper_Destroy(impObj);
				NativeMethods.Delete(impObj);
			}
		}
	}
}

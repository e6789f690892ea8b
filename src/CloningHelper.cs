using AcRx = Autodesk.AutoCAD.Runtime;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
    /// <summary>
    /// Owns a native cloning helper; when autoDelete is set, disposal destroys and then frees the
    /// native object.
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AecCloningHelper")]
	public class CloningHelper : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
        internal unsafe AecCloningHelper* GetImpObj()
		{
			AecCloningHelper* p = (AecCloningHelper*)this.UnmanagedObject.ToPointer();
			return p;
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

		/// <summary>
		/// Each null managed argument becomes a null native pointer, so null checks are left to
		/// native code; only the returned status is checked.
		/// </summary>
		public unsafe void Clone(AcDb.Database sourceDb,
            								       AcDb.Database destinationDb,
            								       AcDb.ObjectIdCollection cloneIdSet,
            								       AcRx.RXClass rxClass,
            								       [MarshalAs(UnmanagedType.U1)] bool doIsATest)
		{
			AecCloningHelper* impObj = this.GetImpObj();
			AcDb.Database sourceDatabase = sourceDb;
			AcDbDatabase* sourceDb2;
			if (sourceDatabase != null)
			{
				IntPtr unmanagedObject = sourceDatabase.UnmanagedObject;
				sourceDb2 = (AcDbDatabase*)unmanagedObject.ToPointer();
			}
			else
			{
				sourceDb2 = (AcDbDatabase*)null;
			}
			AcDb.Database destinationDatabase = destinationDb;
			AcDbDatabase* destinationDb2;
			if (destinationDatabase != null)
			{
				IntPtr unmanagedObject2 = destinationDatabase.UnmanagedObject;
				destinationDb2 = (AcDbDatabase*)unmanagedObject2.ToPointer();
			}
			else
			{
				destinationDb2 = (AcDbDatabase*)null;
			}
			AcDb.ObjectIdCollection objectIdCollection = cloneIdSet;
			AcDbObjectIdCollection* cloneIdSet2;
			if (objectIdCollection != null)
			{
				IntPtr unmanagedObject3 = objectIdCollection.UnmanagedObject;
				cloneIdSet2 = (AcDbObjectIdCollection*)unmanagedObject3.ToPointer();
			}
			else
			{
				cloneIdSet2 = (AcDbObjectIdCollection*)null;
			}
			AcRx.RXClass rXClass = rxClass;
			AcRxClass* rxClass2;
			if (rXClass != null)
			{
				IntPtr unmanagedObject4 = rXClass.UnmanagedObject;
				rxClass2 = (AcRxClass*)unmanagedObject4.ToPointer();
			}
			else
			{
				rxClass2 = (AcRxClass*)null;
			}
			// The native call reads the four pointers directly, so the managed wrappers must stay
			// alive and undisposed until it returns.
			AcRx.Interop.Check(NativeMethods.AecCloningHelper_Clone(impObj, sourceDb2, destinationDb2, cloneIdSet2, rxClass2, doIsATest));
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

		/// <summary>
		/// The managed and native merge enums are cast by numeric value, so their members must keep
		/// matching values.
		/// </summary>
		[System.ComponentModel.Category("CloningHelper")]
        public unsafe DictionaryRecordMergeBehavior MergeType
		{
			get
			{
				AecCloningHelper* impObj = this.GetImpObj();
				global::Aec.DictRecordMergeBehavior type = NativeMethods.AecCloningHelper_MergeType_get(impObj);
				return (DictionaryRecordMergeBehavior)type;
			}
			set
			{
				AecCloningHelper* impObj = this.GetImpObj();
				global::Aec.DictRecordMergeBehavior type = (global::Aec.DictRecordMergeBehavior)value;
				NativeMethods.AecCloningHelper_MergeType_set(impObj, type);
			}
		}

		/// <summary>
		/// Destroy runs before Delete so native teardown happens while the object still exists; the
		/// null check covers a wrapper that holds no native object.
		/// </summary>
		protected override unsafe void DeleteUnmanagedObject()
		{
			AecCloningHelper* loc = this.GetImpObj();
			if (loc != null)
			{
				NativeMethods.AecCloningHelper_Destroy(loc);
				NativeMethods.Delete(loc);
			}
		}
	}
}

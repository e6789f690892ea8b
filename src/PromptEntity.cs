/*
 * Narrows the prompt base to an entity prompt and adds class filtering and pick options.
 * AddAllowedClass and the FilterLockedLayers setter pass their native status to Interop.Check, so
 * a failing status throws, while SetAllowNone, SetUseShortErrorMessage and the getter return
 * without any check. Booleans go to native as 1 or 0, and nonzero reads back as true.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrEntity")]
	public class PromptEntity : PromptBase
	{
		internal unsafe AecUiPrEntity* GetImpObj()
		{
			return (AecUiPrEntity*)base.GetImpObj();
		}

		internal static PromptEntity Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptEntity(unmanagedPointer, autoDelete);
		}

		protected internal PromptEntity(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe void AddAllowedClass(RXClass classType, [MarshalAs(UnmanagedType.U1)] bool doIsATest)
		{
			AecUiPrEntity* impObj = GetImpObj();
			AcRxClass* cls = null;
			// A null classType is sent as a null pointer rather than rejected here.
			if (classType != null)
			{
				cls = (AcRxClass*)classType.UnmanagedObject.ToPointer();
			}
			Interop.Check(NativeMethods.AecUiPrEntity_AddAllowedClass(impObj, cls, doIsATest ? 1 : 0));
		}

		[System.ComponentModel.Category("Miscellaneous")]
		public unsafe bool FilterLockedLayers
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				AecUiPrEntity* impObj = GetImpObj();
				Interop.Check(NativeMethods.AecUiPrEntity_FilterLockedLayers_set(impObj, value ? 1 : 0));
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero native value reads as true.
				return NativeMethods.AecUiPrEntity_FilterLockedLayers_get(GetImpObj()) != 0;
			}
		}

		public unsafe void SetAllowNone([MarshalAs(UnmanagedType.U1)] bool value)
		{
			AecUiPrEntity* impObj = GetImpObj();
			NativeMethods.AecUiPrEntity_SetAllowNone(impObj, value ? 1 : 0);
		}

		public unsafe void SetUseShortErrorMessage([MarshalAs(UnmanagedType.U1)] bool value)
		{
			AecUiPrEntity* impObj = GetImpObj();
			NativeMethods.AecUiPrEntity_SetUseShortErrorMessage(impObj, value ? 1 : 0);
		}
	}
}

/*
 * Wraps a family of native prompt objects in managed classes. PromptBase holds the native pointer,
 * and each subclass reads that same pointer as its own native type through a GetImpObj that casts
 * the base result. Every setter forwards straight to one NativeMethods call, with booleans sent as
 * 1 or 0 and managed enums cast by numeric value to their native counterparts. Instances come from
 * the internal Create factories, which only store the pointer and the autoDelete flag. No native
 * result is checked in these wrappers, so any checking of ranges, units or precision is left to
 * the native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
	/// <summary>
	/// Root of the prompt wrappers: UnmanagedObject is its only state, and every derived GetImpObj
	/// starts from the cast made here.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrBase")]
	public class PromptBase : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		/// <summary>
		/// Reads the stored handle as the native base type with no null check, so a wrapper built
		/// over IntPtr.Zero passes a null pointer to every native call.
		/// </summary>
		internal unsafe AecUiPrBase* GetImpObj()
		{
			return (AecUiPrBase*)this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Creates only the managed wrapper around a pointer the caller already holds; autoDelete
		/// is handed to DisposableWrapper unchanged.
		/// </summary>
		internal static PromptBase Create(IntPtr unmanagedPointer,
			[MarshalAs(UnmanagedType.U1)] Boolean autoDelete)
		{
			return (new PromptBase(unmanagedPointer, autoDelete));
		}

		protected internal PromptBase(IntPtr unmanagedPointer,
			[MarshalAs(UnmanagedType.U1)] Boolean autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe void AppendTrailingSpace()
		{
			AecUiPrBase* impObj = this.GetImpObj();
			// Sends only the pointer and ignores any native result.
			NativeMethods.aecUiPrBaseAppendTrailngSpace(impObj);
		}

		/// <summary>
		/// Left empty, so disposing a prompt wrapper releases nothing on the native side, even with
		/// autoDelete true; no class derived from it here overrides it.
		/// </summary>
		protected override void DeleteUnmanagedObject()
		{
		}
	}

	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrAngle")]
	public class PromptAngle : PromptBase
	{
		internal unsafe AecUiPrAngle* GetImpObj()
		{
			// The cast is unchecked, so the wrapper must really hold an angle prompt before any
			// angle method is called.
			return (AecUiPrAngle*)base.GetImpObj();
		}

		internal static PromptAngle Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptAngle(unmanagedPointer, autoDelete);
		}

		protected internal PromptAngle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		[System.ComponentModel.Category("Miscellaneous")]
		public unsafe double Value
		{
			get
			{
				// Read from the native prompt on every access; the wrapper caches nothing.
				return NativeMethods.AecUiPrAngle_Value_get(GetImpObj());
			}
		}

		public unsafe void SetAngleType(AngleType newType)
		{
			// The cast converts by numeric value, so each AngleType member must keep the same
			// number as its native counterpart.
			NativeMethods.AecUiPrAngle_SetAngleType(GetImpObj(), (AecUiPrAngle.AngleType)newType);
		}

		public unsafe void SetRange(double minValue, double maxValue)
		{
			// Both bounds go through unchanged; the wrapper does not check that minValue is at or
			// below maxValue.
			NativeMethods.AecUiPrAngle_SetRange(GetImpObj(), minValue, maxValue);
		}

		public unsafe void SetUsebasePoint([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// true becomes 1 and false 0, the integer form these native setters take.
			NativeMethods.AecUiPrAngle_SetUseBasePoint(GetImpObj(), value ? 1 : 0);
		}

		public unsafe void SetUseDashedLine([MarshalAs(UnmanagedType.U1)] bool value)
		{
			NativeMethods.AecUiPrAngle_SetUseDashedLine(GetImpObj(), value ? 1 : 0);
		}

		public unsafe void SetUnit(int unit)
		{
			NativeMethods.AecUiPrAngle_SetUnit(GetImpObj(), unit);
		}

		public unsafe void SetPrecision(int precision)
		{
			NativeMethods.AecUiPrAngle_SetPrecision(GetImpObj(), precision);
		}

		public unsafe void SetAllowNone([MarshalAs(UnmanagedType.U1)] bool value)
		{
			NativeMethods.AecUiPrAngle_SetAllowNone(GetImpObj(), value ? 1 : 0);
		}
	}

	/// <summary>
	/// Adds no members of its own; everything beyond the narrowing cast is inherited from
	/// PromptAngle.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrAngleDef")]
	public class PromptAngleDefault : PromptAngle
	{
		internal unsafe AecUiPrAngleDef* GetImpObj()
		{
			return (AecUiPrAngleDef*)base.GetImpObj();
		}

		internal static PromptAngleDefault Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptAngleDefault(unmanagedPointer, autoDelete);
		}

		protected internal PromptAngleDefault(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	/// <summary>
	/// Corner prompt wrapper with only two boolean switches, each sent as 1 or 0.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrCorner")]
	public class PromptCorner : PromptBase
	{
		internal unsafe AecUiPrCorner* GetImpObj()
		{
			return (AecUiPrCorner*)base.GetImpObj();
		}

		internal static PromptCorner Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptCorner(unmanagedPointer, autoDelete);
		}

		protected internal PromptCorner(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe void SetUseDashedLine([MarshalAs(UnmanagedType.U1)] bool value)
		{
			AecUiPrCorner* impObj = this.GetImpObj();
			NativeMethods.aecUiPrCornerSetUseDashedLine(impObj, value ? 1 : 0);
		}

		public unsafe void SetNoLimitsCheck([MarshalAs(UnmanagedType.U1)] bool noCheck)
		{
			AecUiPrCorner* impObj = this.GetImpObj();
			NativeMethods.aecUiPrCornerSetNoLimitsCheck(impObj, noCheck ? 1 : 0);
		}
	}

	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrDist")]
	public class PromptDistance : PromptBase
	{
		internal unsafe AecUiPrDist* GetImpObj()
		{
			return (AecUiPrDist*)base.GetImpObj();
		}

		internal static PromptDistance Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptDistance(unmanagedPointer, autoDelete);
		}

		protected internal PromptDistance(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		[System.ComponentModel.Category("Miscellaneous")]
		public unsafe double Value
		{
			get
			{
				// Like the angle Value, read fresh from native on each access.
				return NativeMethods.AecUiPrDist_Value_get(GetImpObj());
			}
		}

		public unsafe void SetDistanceType(DistanceType newType)
		{
			// Converted by numeric value, so DistanceType must keep the same numbers as the native
			// distance type.
			NativeMethods.AecUiPrDist_SetDistanceType(GetImpObj(), (AecUiPrDist.DistType)newType);
		}

		public unsafe void SetRange(double minValue, double maxValue)
		{
			NativeMethods.AecUiPrDist_SetRange(GetImpObj(), minValue, maxValue);
		}

		public unsafe void SetLimit(double limit)
		{
			// Sent as a single value, apart from the minimum and maximum pair given to SetRange.
			NativeMethods.AecUiPrDist_SetLimit(GetImpObj(), limit);
		}

		public unsafe void SetUseBasePoint([MarshalAs(UnmanagedType.U1)] bool value)
		{
			NativeMethods.AecUiPrDist_SetUseBasePoint(GetImpObj(), value ? 1 : 0);
		}

		public unsafe void SetUseDashedLine([MarshalAs(UnmanagedType.U1)] bool value)
		{
			NativeMethods.AecUiPrDist_SetUseDashedLine(GetImpObj(), value ? 1 : 0);
		}

		public unsafe void Set2dOnly([MarshalAs(UnmanagedType.U1)] bool only2d)
		{
			// Sends 1 to restrict to two dimensions and 0 otherwise.
			NativeMethods.AecUiPrDist_Set2dOnly(GetImpObj(), only2d ? 1 : 0);
		}

		public unsafe void SetUnit(int unit)
		{
			NativeMethods.AecUiPrDist_SetUnit(GetImpObj(), unit);
		}

		public unsafe void SetPrecision(int precision)
		{
			NativeMethods.AecUiPrDist_SetPrecision(GetImpObj(), precision);
		}

		public unsafe void SetAllowNone([MarshalAs(UnmanagedType.U1)] bool allowIt)
		{
			NativeMethods.AecUiPrDist_SetAllowNone(GetImpObj(), allowIt ? 1 : 0);
		}

		public unsafe void SetSafeGuardRange(double safeMin, double safeMax)
		{
			// A second pair of bounds kept apart from SetRange; SetUseSafeGuard is a separate
			// switch, and the wrapper ties neither call to the other.
			NativeMethods.AecUiPrDist_SetSafeGuardRange(GetImpObj(), safeMin, safeMax);
		}

		public unsafe void SetUseSafeGuard([MarshalAs(UnmanagedType.U1)] bool value)
		{
			NativeMethods.AecUiPrDist_SetUseSafeGuard(GetImpObj(), value ? 1 : 0);
		}
	}

	/// <summary>
	/// Adds no members beyond narrowing the pointer to the default distance type.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrDistDef")]
	public class PromptDistanceDefault : PromptDistance
	{
		internal unsafe AecUiPrDistDef* GetImpObj()
		{
			return (AecUiPrDistDef*)base.GetImpObj();
		}

		internal static PromptDistanceDefault Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptDistanceDefault(unmanagedPointer, autoDelete);
		}

		protected internal PromptDistanceDefault(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPrDouble")]
	public class PromptDouble : PromptBase
	{
		internal unsafe AecUiPrDouble* GetImpObj()
		{
			return (AecUiPrDouble*)base.GetImpObj();
		}

		internal static PromptDouble Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptDouble(unmanagedPointer, autoDelete);
		}

		protected internal PromptDouble(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		[System.ComponentModel.Category("Miscellaneous")]
		public unsafe double Value
		{
			get
			{
				return NativeMethods.AecUiPrDouble_Value_get(GetImpObj());
			}
		}

		public unsafe void SetDoubleType(DoubleType newType)
		{
			// Converted by numeric value, so DoubleType must match the native double type number
			// for number.
			NativeMethods.AecUiPrDouble_SetDoubleType(GetImpObj(), (AecUiPrDouble.DoubleType)newType);
		}

		public unsafe void SetRange(double minValue, double maxValue)
		{
			NativeMethods.AecUiPrDouble_SetRange(GetImpObj(), minValue, maxValue);
		}

		public unsafe void SetUnit(int unit)
		{
			NativeMethods.AecUiPrDouble_SetUnit(GetImpObj(), unit);
		}

		public unsafe void SetPrecision(int precision)
		{
			NativeMethods.AecUiPrDouble_SetPrecision(GetImpObj(), precision);
		}

		public unsafe void SetSafeGuardRange(double safeMin, double safeMax)
		{
			// Bounds go to native unchecked, as in SetRange.
			NativeMethods.AecUiPrDouble_SetSafeGuardRange(GetImpObj(), safeMin, safeMax);
		}

		public unsafe void SetUseSafeGuard([MarshalAs(UnmanagedType.U1)] bool value)
		{
			NativeMethods.AecUiPrDouble_SetUseSafeGuard(GetImpObj(), value ? 1 : 0);
		}
	}

	/// <summary>
	/// Unlike the other default wrappers, the constructor is protected rather than protected
	/// internal, so within the assembly only Create or a derived class can build one.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.Wrapper("AecUiPromptDoubleDef")]
	public class PromptDoubleDefault : PromptDouble
	{
		internal unsafe AecUiPrDoubleDef* GetImpObj()
		{
			return (AecUiPrDoubleDef*)base.GetImpObj();
		}

		internal static PromptDoubleDefault Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new PromptDoubleDefault(unmanagedPointer, autoDelete);
		}

		protected PromptDoubleDefault(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}

/*
 * Declares the native entry points that the prompt, keyword, cloning, drawing-compare and isolate
 * wrappers call through P/Invoke. Most of them take the wrapper's native pointer, cast to one of
 * the opaque structs of NativeTypes.cs. Flags cross either as four-byte ints or as bools
 * marshalled to one byte with U1. Some int-returning calls are status results; GetIsolatedObjects
 * sends its status through Interop.Check. Getters return the value itself, and
 * PromptNativeMethods.cs reuses the same library name so both sets bind to one native module.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
	/// <summary>
	/// The native entry points the wrappers call. A status result is 0 on success.
	/// </summary>
	internal static unsafe class NativeMethods
	{
		/// <summary>
		/// Every DllImport here and in PromptNativeMethods.cs names this constant, so changing it
		/// moves all bindings at once.
		/// </summary>
		internal const string Library = "AecUtility";

		/// <summary>
		/// The pointer is untyped, so this single entry point can take a native object of any
		/// declared type.
		/// </summary>
		[DllImport(Library)] internal static extern void Delete(void* nativeObject);

		/// <summary>
		/// Declared on the base prompt type, so a pointer to any prompt fits after a cast;
		/// Program.cs calls AppendTrailingSpace on the double prompt.
		/// </summary>
		[DllImport(Library)] internal static extern void aecUiPrBaseAppendTrailngSpace(AecUiPrBase* prompt);
		/// <summary>
		/// The flag crosses as a four-byte int rather than a marshalled bool.
		/// </summary>
		[DllImport(Library)] internal static extern void aecUiPrCornerSetUseDashedLine(AecUiPrCorner* prompt, int value);
		[DllImport(Library)] internal static extern void aecUiPrCornerSetNoLimitsCheck(AecUiPrCorner* prompt, int noCheck);

		[DllImport(Library)] internal static extern double AecUiPrAngle_Value_get(AecUiPrAngle* prompt);
		/// <summary>
		/// The parameter is the nested native enum, which matches the managed AngleType by number,
		/// so a managed value carries over numerically.
		/// </summary>
		[DllImport(Library)] internal static extern void AecUiPrAngle_SetAngleType(AecUiPrAngle* prompt, AecUiPrAngle.AngleType newType);
		/// <summary>
		/// The minimum comes first and the maximum second, both as doubles; Program.cs passes 0 and
		/// 1.571.
		/// </summary>
		[DllImport(Library)] internal static extern void AecUiPrAngle_SetRange(AecUiPrAngle* prompt, double minValue, double maxValue);
		[DllImport(Library)] internal static extern void AecUiPrAngle_SetUseBasePoint(AecUiPrAngle* prompt, int value);
		[DllImport(Library)] internal static extern void AecUiPrAngle_SetUseDashedLine(AecUiPrAngle* prompt, int value);
		[DllImport(Library)] internal static extern void AecUiPrAngle_SetUnit(AecUiPrAngle* prompt, int unit);
		[DllImport(Library)] internal static extern void AecUiPrAngle_SetPrecision(AecUiPrAngle* prompt, int precision);
		[DllImport(Library)] internal static extern void AecUiPrAngle_SetAllowNone(AecUiPrAngle* prompt, int value);

		[DllImport(Library)] internal static extern double AecUiPrDist_Value_get(AecUiPrDist* prompt);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetDistanceType(AecUiPrDist* prompt, AecUiPrDist.DistType newType);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetRange(AecUiPrDist* prompt, double minValue, double maxValue);
		/// <summary>
		/// A single limit value, declared separately from the min/max range pair.
		/// </summary>
		[DllImport(Library)] internal static extern void AecUiPrDist_SetLimit(AecUiPrDist* prompt, double limit);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetUseBasePoint(AecUiPrDist* prompt, int value);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetUseDashedLine(AecUiPrDist* prompt, int value);
		[DllImport(Library)] internal static extern void AecUiPrDist_Set2dOnly(AecUiPrDist* prompt, int only2d);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetUnit(AecUiPrDist* prompt, int unit);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetPrecision(AecUiPrDist* prompt, int precision);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetAllowNone(AecUiPrDist* prompt, int allowIt);
		/// <summary>
		/// The safeguard bounds are a second min/max pair, separate from SetRange; Program.cs
		/// passes 200..4000 inside the range 100..5000.
		/// </summary>
		[DllImport(Library)] internal static extern void AecUiPrDist_SetSafeGuardRange(AecUiPrDist* prompt, double safeMin, double safeMax);
		[DllImport(Library)] internal static extern void AecUiPrDist_SetUseSafeGuard(AecUiPrDist* prompt, int value);

		[DllImport(Library)] internal static extern double AecUiPrDouble_Value_get(AecUiPrDouble* prompt);
		[DllImport(Library)] internal static extern void AecUiPrDouble_SetDoubleType(AecUiPrDouble* prompt, AecUiPrDouble.DoubleType newType);
		[DllImport(Library)] internal static extern void AecUiPrDouble_SetRange(AecUiPrDouble* prompt, double minValue, double maxValue);
		[DllImport(Library)] internal static extern void AecUiPrDouble_SetUnit(AecUiPrDouble* prompt, int unit);
		[DllImport(Library)] internal static extern void AecUiPrDouble_SetPrecision(AecUiPrDouble* prompt, int precision);
		[DllImport(Library)] internal static extern void AecUiPrDouble_SetSafeGuardRange(AecUiPrDouble* prompt, double safeMin, double safeMax);
		[DllImport(Library)] internal static extern void AecUiPrDouble_SetUseSafeGuard(AecUiPrDouble* prompt, int value);

		/// <summary>
		/// doIsATest crosses as an int here, while the entity-set versions take a byte; the int
		/// result is a status.
		/// </summary>
		[DllImport(Library)] internal static extern int AecUiPrEntity_AddAllowedClass(AecUiPrEntity* prompt, AcRxClass* classType, int doIsATest);
		/// <summary>
		/// This setter returns an int, so the property has a status result to act on; the getter
		/// below returns the flag itself.
		/// </summary>
		[DllImport(Library)] internal static extern int AecUiPrEntity_FilterLockedLayers_set(AecUiPrEntity* prompt, int value);
		[DllImport(Library)] internal static extern int AecUiPrEntity_FilterLockedLayers_get(AecUiPrEntity* prompt);
		[DllImport(Library)] internal static extern int AecUiPrEntity_SetAllowNone(AecUiPrEntity* prompt, int value);
		[DllImport(Library)] internal static extern void AecUiPrEntity_SetUseShortErrorMessage(AecUiPrEntity* prompt, int value);

		[DllImport(Library)] internal static extern int AecKeywordArray_Count_get(AecKeywordArray* keywords);
		[DllImport(Library)] internal static extern void AecKeywordArray_DeleteAll(AecKeywordArray* keywords);
		/// <summary>
		/// Returns the native keyword entry at an index, the same kind of pointer that KeywordInfo
		/// is built over in Program.cs.
		/// </summary>
		[DllImport(Library)] internal static extern AecKeywordInfo* AecKeywordArray_GetAt(AecKeywordArray* keywords, int index);
		/// <summary>
		/// The flag comes first, then the start and end indices; Program.cs passes 0 to 1 for
		/// visibility and 1 to 2 for enabled.
		/// </summary>
		[DllImport(Library)] internal static extern void AecKeywordArray_SetVisible(AecKeywordArray* keywords, int isVisible, int startIndex, int endIndex);
		[DllImport(Library)] internal static extern void AecKeywordArray_SetEnabled(AecKeywordArray* keywords, int isEnabled, int startIndex, int endIndex);
		[DllImport(Library)] internal static extern void AecKeywordArray_SetAsDefault(AecKeywordArray* keywords, int index);
		[DllImport(Library)] internal static extern void aecKeywordArrayDelete(AecKeywordArray* keywords);

		/// <summary>
		/// Returns a native character buffer, which CharSetUtils reads in place as null-terminated
		/// UTF-16 text.
		/// </summary>
		[DllImport(Library)] internal static extern NativeCharBuffer* AecKeywordInfo_LocalKeyword_get(AecKeywordInfo* keyword);
		[DllImport(Library)] internal static extern NativeCharBuffer* AecKeywordInfo_GlobalKeyword_get(AecKeywordInfo* keyword);
		[DllImport(Library)] internal static extern NativeCharBuffer* AecKeywordInfo_OptionString_get(AecKeywordInfo* keyword);
		/// <summary>
		/// Visible, enabled and default each have a set/get pair that carries the flag as an int.
		/// </summary>
		[DllImport(Library)] internal static extern void AecKeywordInfo_IsVisible_set(AecKeywordInfo* keyword, int value);
		[DllImport(Library)] internal static extern int AecKeywordInfo_IsVisible_get(AecKeywordInfo* keyword);
		[DllImport(Library)] internal static extern void AecKeywordInfo_IsEnabled_set(AecKeywordInfo* keyword, int value);
		[DllImport(Library)] internal static extern int AecKeywordInfo_IsEnabled_get(AecKeywordInfo* keyword);
		[DllImport(Library)] internal static extern void AecKeywordInfo_IsDefault_set(AecKeywordInfo* keyword, int value);
		[DllImport(Library)] internal static extern int AecKeywordInfo_IsDefault_get(AecKeywordInfo* keyword);

		/// <summary>
		/// The doIsATest bool crosses as one byte through U1, unlike the int flags of the prompt
		/// calls; the int result is a status.
		/// </summary>
		[DllImport(Library)]
		internal static extern int AecCloningHelper_Clone(AecCloningHelper* helper, AcDbDatabase* sourceDb, AcDbDatabase* destinationDb,
			AcDbObjectIdCollection* cloneIdSet, AcRxClass* rxClass, [MarshalAs(UnmanagedType.U1)] bool doIsATest);
		/// <summary>
		/// U1 on the return makes the marshaller read a one-byte bool; without it a four-byte value
		/// would be expected.
		/// </summary>
		[DllImport(Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool AecCloningHelper_UseTransactions_get(AecCloningHelper* helper);
		[DllImport(Library)] internal static extern void AecCloningHelper_UseTransactions_set(AecCloningHelper* helper, [MarshalAs(UnmanagedType.U1)] bool value);
		[DllImport(Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool AecCloningHelper_OverwriteDependentAutoCADObjects_get(AecCloningHelper* helper);
		[DllImport(Library)] internal static extern void AecCloningHelper_OverwriteDependentAutoCADObjects_set(AecCloningHelper* helper, [MarshalAs(UnmanagedType.U1)] bool value);
		[DllImport(Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool AecCloningHelper_IncludeDefaultDisplaySystem_get(AecCloningHelper* helper);
		[DllImport(Library)] internal static extern void AecCloningHelper_IncludeDefaultDisplaySystem_set(AecCloningHelper* helper, [MarshalAs(UnmanagedType.U1)] bool value);
		/// <summary>
		/// The merge type crosses as the native enum in the global Aec namespace, which matches
		/// DictionaryRecordMergeBehavior by number.
		/// </summary>
		[DllImport(Library)] internal static extern global::Aec.DictRecordMergeBehavior AecCloningHelper_MergeType_get(AecCloningHelper* helper);
		[DllImport(Library)] internal static extern void AecCloningHelper_MergeType_set(AecCloningHelper* helper, global::Aec.DictRecordMergeBehavior type);
		/// <summary>
		/// The cloning helper has its own destroy entry point instead of the generic Delete.
		/// </summary>
		[DllImport(Library)] internal static extern void AecCloningHelper_Destroy(AecCloningHelper* helper);

		/// <summary>
		/// None of the drawing-compare calls takes an object, so they act on host-wide state rather
		/// than on a wrapper's native pointer.
		/// </summary>
		[DllImport(Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool aecDrawingCompareGetZoomToOption();
		/// <summary>
		/// The setters take a one-byte bool and also return one; Program.cs expects
		/// InvalidOperationException when the comparison is closed.
		/// </summary>
		[DllImport(Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool aecDrawingCompareSetZoomToOption([MarshalAs(UnmanagedType.U1)] bool value);
		[DllImport(Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool aecDrawingCompareGetPaletteVisibility();
		[DllImport(Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool aecDrawingCompareSetPaletteVisibility([MarshalAs(UnmanagedType.U1)] bool value);

		/// <summary>
		/// Fills an id collection that the caller creates and returns a status, which
		/// GetIsolatedObjects checks.
		/// </summary>
		[DllImport(Library)] internal static extern int AecIsolateObjectsUtils_GetIsolatedObjects(AcDbDatabase* db, AcDbObjectIdCollection* isolatedIds);
	}
}

/*
 * Declares the per-class native entry points of the prompt wrappers as private externs in partial
 * parts of those classes, so only members of each class can reach them. All of them bind to
 * NativeMethods.Library and take the prompt's opaque native pointer as the first argument. Flags
 * cross as a byte, as an int or as a bool marshalled to one byte with U1. The subentity and
 * nested-set readers also take an index that picks one entry of a multiple pick.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
	// The native entry points of the prompt wrappers that call them unqualified. A status result
	// is 0 on success.
	public partial class PromptEntitySet
	{
		/// <summary>
		/// doIsATest crosses as a byte here, where the single-entity version in NativeMethods takes
		/// an int; the int result is a status.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_AddAllowedClass_AcRxClass_bool(AecUiPrEntitySet* prompt, AcRxClass* type, byte doIsATest);
		/// <summary>
		/// Hands the whole classification collection over as one native pointer in a single call.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_AddAllowedClassifications_AecClassificationArray(AecUiPrEntitySet* prompt, AecClassificationArray* classifications);
		/// <summary>
		/// The getter returns the flag as an int, and the matching setter takes a byte.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_GetFilterLockedLayers(AecUiPrEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_SetFilterLockedLayers(AecUiPrEntitySet* prompt, byte value);
		/// <summary>
		/// DllImport binds by method name, so this spelling must match the native export exactly;
		/// renaming it would bind to a different entry point or fail to load.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_IsDisAllowPickfirstSet(AecUiPrEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_SetDisAllowPickfirstSet(AecUiPrEntitySet* prompt, byte value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_getRejectNonCurrentSpace(AecUiPrEntitySet* prompt);
		/// <summary>
		/// These two space and viewport setters take a U1 bool instead of a byte, but both arrive
		/// at native code as one byte.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_setRejectNonCurrentSpace(AecUiPrEntitySet* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_getRejectPaperSpaceViewport(AecUiPrEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_setRejectPaperSpaceViewport(AecUiPrEntitySet* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_getFilterEntitiesNotInWorkSet(AecUiPrEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_setFilterEntitiesNotInWorkSet(AecUiPrEntitySet* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
		/// <summary>
		/// Returns an int status like the other entity-set setters.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySet_SetSkipFullReset(AecUiPrEntitySet* prompt, byte skipFullReset);
	}

	public partial class PromptEntitySetSingle
	{
		/// <summary>
		/// The single-pick set prompt has only this entry point of its own here, with the flag as a
		/// byte.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrEntitySetSingle_SetAllowNone(AecUiPrEntitySetSingle* prompt, byte allowIt);
	}

	public partial class PromptInteger
	{
		/// <summary>
		/// Returns the integer answer directly, with no separate status; Program.cs reads 7.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrInt_getValue(AecUiPrInt* prompt);
	}

	public partial class PromptKeyword
	{
		/// <summary>
		/// Returns a raw char pointer to native text rather than a marshalled string; Program.cs
		/// reads "Undo" from it.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe char* AecUiPrKeyWord_getValue(AecUiPrKeyWord* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrKeyWord_SetAllowNone(AecUiPrKeyWord* prompt, byte allowIt);
	}

	public partial class PromptString
	{
		/// <summary>
		/// Same raw-pointer return as the keyword value; Program.cs reads "Level 2".
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe char* AecUiPrString_getValue(AecUiPrString* prompt);
	}

	public partial class PromptPoint
	{
		/// <summary>
		/// Each point flag crosses as a byte and returns an int status.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrPoint_SetUseBasePoint(AecUiPrPoint* prompt, byte value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrPoint_SetUseDashedLine(AecUiPrPoint* prompt, byte value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrPoint_SetNoLimitsCheck(AecUiPrPoint* prompt, byte noCheck);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrPoint_SetAllowNone(AecUiPrPoint* prompt, byte value);
	}

	public partial class PromptSubentity
	{
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrSubentity_SetAllowNone(AecUiPrSubentity* prompt, byte value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrSubentity_SetAllowMultipleSelect(AecUiPrSubentity* prompt, byte value);
		/// <summary>
		/// The filter type is a plain int code; Program.cs passes 2.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrSubentity_SetFilterType(AecUiPrSubentity* prompt, int type);
		/// <summary>
		/// The valid-data flag comes back as an int; the count and index-based marker calls below
		/// read the individual picks.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrSubentity_GetValidSubEntityData(AecUiPrSubentity* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrSubentity_GetPickCount(AecUiPrSubentity* prompt);
		/// <summary>
		/// Markers are 64-bit, and the index selects one of the picked entries: with markers 3 and
		/// 8 added in that order, index 0 reads 3 and index 1 reads 8.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe long AecUiPrSubentity_GetGsMarkerAt(AecUiPrSubentity* prompt, int index);
	}

	public partial class PromptNestedEntity
	{
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntity_SetAllowTransspatial(AecUiPrNestedEntity* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
		/// <summary>
		/// A U1 return reads a one-byte bool for the flag that says whether the pick crossed
		/// spaces.
		/// </summary>
		[DllImport(NativeMethods.Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool AecUiPrNestedEntity_GetWasTransspatiallySelected(AecUiPrNestedEntity* prompt);
		[DllImport(NativeMethods.Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool AecUiPrNestedEntity_GetFilterEntitiesNotInWorkSet(AecUiPrNestedEntity* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntity_SetFilterEntitiesNotInWorkSet(AecUiPrNestedEntity* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
		/// <summary>
		/// The location comes back as an int; the managed EntityLocation enum has no named members,
		/// so only the number carries meaning.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntity_GetEntityLocation(AecUiPrNestedEntity* prompt);
		/// <summary>
		/// The single-pick marker is 64-bit, like the subentity markers; Program.cs reads 41.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe long AecUiPrNestedEntity_GetGsMarker(AecUiPrNestedEntity* prompt);
		/// <summary>
		/// Declared void, so this call gives no status to check.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe void AecUiPrNestedEntity_SetPromptForSpecificWhenNested(AecUiPrNestedEntity* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
	}

	public partial class PromptNestedEntitySet
	{
		/// <summary>
		/// Declared void and takes a byte flag, unlike the nested-entity version, which takes a U1
		/// bool and returns a status.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe void AecUiPrNestedEntitySet_SetAllowTransspatial(AecUiPrNestedEntitySet* prompt, byte value);
		/// <summary>
		/// The index selects which picked entity's flag is read; in Program.cs index 0 reads False
		/// and index 1 reads True.
		/// </summary>
		[DllImport(NativeMethods.Library)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool AecUiPrNestedEntitySet_WasTransspatiallySelected(AecUiPrNestedEntitySet* prompt, int index);
		/// <summary>
		/// Returns the native container pointer itself; Program.cs checks that the wrapper built
		/// over it points at the object the host registered.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe AecIdAndBlockRefPathContainer* AecUiPrNestedEntitySet_IdAndBlockRefPathContainer(AecUiPrNestedEntitySet* prompt);
		/// <summary>
		/// The status comes back as an int, which matches SelectionSetStatus by number.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_LastSelectionSetStatus(AecUiPrNestedEntitySet* prompt);
		/// <summary>
		/// Returns the location for one pick by index; Program.cs reads 1 and 3.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_GetEntityLocation(AecUiPrNestedEntitySet* prompt, int index);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_AddAllowedClass(AecUiPrNestedEntitySet* prompt, AcRxClass* classType, byte doIsATest);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_GetFilterLockedLayers(AecUiPrNestedEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_SetFilterLockedLayers(AecUiPrNestedEntitySet* prompt, byte value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_IsDisAllowPickfirstSet(AecUiPrNestedEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_SetDisAllowPickfirstSet(AecUiPrNestedEntitySet* prompt, byte value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_getFilterEntitiesNotInWorkSet(AecUiPrNestedEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_setFilterEntitiesNotInWorkSet(AecUiPrNestedEntitySet* prompt, byte value);
		/// <summary>
		/// Appends one filter per call; each append raises the host's "Filters" count by one.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_AppendFilter(AecUiPrNestedEntitySet* prompt, AecEntityCollectorFilter* filter);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_GetAutoSelectTopMostBlock(AecUiPrNestedEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_SetAutoSelectTopMostBlock(AecUiPrNestedEntitySet* prompt, byte value);
		/// <summary>
		/// Crossing-window use is only read here; no setter for it is declared in this class.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_GetUseCrossingWindow(AecUiPrNestedEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_SetUseCurrentViewport(AecUiPrNestedEntitySet* prompt, byte use);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_SetSkipFullReset(AecUiPrNestedEntitySet* prompt, byte value);
		/// <summary>
		/// DllImport binds this exact spelling, so the name must stay as the native export spells
		/// it.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_getRejectNoneCurrentSpace(AecUiPrNestedEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_setRejectNoneCurrentSpace(AecUiPrNestedEntitySet* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_getRejectPaperSpaceViewport(AecUiPrNestedEntitySet* prompt);
		[DllImport(NativeMethods.Library)] private static extern unsafe int AecUiPrNestedEntitySet_setRejectPaperSpaceViewport(AecUiPrNestedEntitySet* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
		/// <summary>
		/// Void with a U1 bool, so the highlight flag returns no status.
		/// </summary>
		[DllImport(NativeMethods.Library)] private static extern unsafe void AecUiPrNestedEntitySet_SetUserHighLightFlag(AecUiPrNestedEntitySet* prompt, [MarshalAs(UnmanagedType.U1)] bool value);
	}
}

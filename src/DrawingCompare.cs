/*
 * Exposes two global drawing-compare settings as static properties that read and write native
 * state directly. Setters throw InvalidOperationException when the native call returns false,
 * while getters return the native value unchecked.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AecDrawingComparePublicAPIs")]
	public class DrawingCompare
	{
		[System.ComponentModel.Category("DrawingCompare")]
		public static bool IsZoomToEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return NativeMethods.aecDrawingCompareGetZoomToOption();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!NativeMethods.aecDrawingCompareSetZoomToOption(value))
				{
					throw new InvalidOperationException("operation failed in native code.");
				}
			}
		}

		[System.ComponentModel.Category("DrawingCompare")]
		public static bool IsComparePaletteVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return NativeMethods.aecDrawingCompareGetPaletteVisibility();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!NativeMethods.aecDrawingCompareSetPaletteVisibility(value))
				{
					throw new InvalidOperationException("operation failed in native code.");
				}
			}
		}

		/// <summary>
		/// Instances carry no state; both properties are static.
		/// </summary>
		public DrawingCompare()
		{
		}
	}
}

/*
 * Three thin managed wrappers over native handles: a classification list, an entity collector
 * filter and an id-and-block-reference-path container. Each names its native type in the Wrapper
 * attribute and hands the pointer and autoDelete flag straight to DisposableWrapper, which holds
 * them.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.DatabaseServices
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AecClassificationArray")]
	public class ClassificationCollection : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		protected internal ClassificationCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	[Autodesk.AutoCAD.Runtime.Wrapper("AecEntityCollectorFilter")]
	public class EntityCollectorFilter : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		protected internal EntityCollectorFilter(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	[Autodesk.AutoCAD.Runtime.Wrapper("AecIdAndBlockRefPathContainer")]
	public class ObjectIdAndBlockReferencePathCollection : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		/// <summary>
		/// A public factory is needed because the constructor is protected internal. Program.cs
		/// reads back a wrapper whose UnmanagedObject equals the pointer the host registered.
		/// </summary>
		public static ObjectIdAndBlockReferencePathCollection Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new ObjectIdAndBlockReferencePathCollection(unmanagedPointer, autoDelete);
		}

		protected internal ObjectIdAndBlockReferencePathCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}

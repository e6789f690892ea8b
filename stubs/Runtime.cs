// Stand-in for the host CAD program's managed runtime: only what the wrappers call.
using System;

namespace Autodesk.AutoCAD.Runtime
{
	/// <summary>Names the native type a managed wrapper stands for.</summary>
	public sealed class WrapperAttribute : Attribute
	{
		public WrapperAttribute(string nativeTypeName)
		{
		}
	}

	/// <summary>
	/// Holds a native pointer; on dispose, a wrapper that owns its object deletes it.
	/// </summary>
	public abstract class DisposableWrapper : IDisposable
	{
		private readonly bool m_autoDelete;

		protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
		{
			UnmanagedObject = unmanagedPointer;
			m_autoDelete = autoDelete;
		}

		public IntPtr UnmanagedObject { get; private set; }

		public void Dispose()
		{
			if (m_autoDelete && UnmanagedObject != IntPtr.Zero)
			{
				DeleteUnmanagedObject();
			}
			UnmanagedObject = IntPtr.Zero;
		}

		protected virtual void DeleteUnmanagedObject()
		{
		}
	}

	public class RXClass : DisposableWrapper
	{
		protected internal RXClass(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	public static class Interop
	{
		/// <summary>Raises a non-zero native status.</summary>
		public static void Check(int status)
		{
			if (status != 0)
			{
				throw new InvalidOperationException("native status " + status);
			}
		}
	}
}

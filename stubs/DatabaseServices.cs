// Stand-in for the host CAD program's managed database types: only what the wrappers call.
using System;
using HostStandIn;

namespace Autodesk.AutoCAD.DatabaseServices
{
	public class Database : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		protected internal Database(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	public struct ObjectId
	{
		public ObjectId(IntPtr oldId)
		{
			OldIdPtr = oldId;
		}

		public IntPtr OldIdPtr { get; }
	}

	/// <summary>A native id list, kept under the name "Ids" of a native record.</summary>
	public class ObjectIdCollection : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		public ObjectIdCollection()
			: base(Host.New(), true)
		{
		}

		public int Count => Host.IdCount(UnmanagedObject, "Ids");

		public bool Contains(ObjectId id) => Host.HasId(UnmanagedObject, "Ids", id.OldIdPtr.ToInt64());

		public void Add(ObjectId id) => Host.AddId(UnmanagedObject, "Ids", id.OldIdPtr.ToInt64());

		protected override void DeleteUnmanagedObject() => Host.Free(UnmanagedObject);
	}
}

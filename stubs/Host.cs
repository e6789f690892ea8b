// Stand-in for the host CAD program: the calls that do the host's part for the example and the
// tests. Every native object is a plain record (host.cpp) of named numbers, texts and id lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace HostStandIn
{
	public static class Host
	{
		private const string Library = "AecUtility";

		/// <summary>Makes a wrapper of type T over a native pointer through T's (IntPtr, bool) constructor.</summary>
		public static T Wrap<T>(IntPtr unmanagedPointer, bool autoDelete) where T : DisposableWrapper
		{
			return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, new object[] { unmanagedPointer, autoDelete }, null);
		}

		/// <summary>Stores values under a name, as a native setter or the user's answer would.</summary>
		public static void Put(IntPtr record, string name, params double[] values)
		{
			HostPut(record, name, values, values.Length);
		}

		/// <summary>Reads all the values stored under each name, in order.</summary>
		public static double[] Read(IntPtr record, params string[] names)
		{
			List<double> values = new List<double>();
			foreach (string name in names)
			{
				double[] buffer = new double[16];
				int count = HostGet(record, name, buffer, buffer.Length);
				values.AddRange(buffer.Take(count));
			}
			return values.ToArray();
		}

		[DllImport(Library, EntryPoint = "HostNew")]
		public static extern IntPtr New();

		[DllImport(Library, EntryPoint = "HostFree")]
		public static extern void Free(IntPtr record);

		[DllImport(Library, EntryPoint = "HostAliveCount")]
		public static extern int AliveCount();

		[DllImport(Library, EntryPoint = "HostPutText")]
		public static extern void PutText(IntPtr record, string name, [MarshalAs(UnmanagedType.LPWStr)] string text);

		/// <summary>Adds an entry with the given strings to a native keyword list; returns the entry.</summary>
		[DllImport(Library, EntryPoint = "HostAddKeyword")]
		public static extern IntPtr AddKeyword(IntPtr keywordArray,
			[MarshalAs(UnmanagedType.LPWStr)] string local, [MarshalAs(UnmanagedType.LPWStr)] string global,
			[MarshalAs(UnmanagedType.LPWStr)] string option);

		[DllImport(Library, EntryPoint = "HostAddId")]
		public static extern void AddId(IntPtr record, string name, long id);

		[DllImport(Library, EntryPoint = "HostIdCount")]
		public static extern int IdCount(IntPtr record, string name);

		[DllImport(Library, EntryPoint = "HostHasId")]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool HasId(IntPtr record, string name, long id);

		/// <summary>Opens or closes the process-wide drawing comparison.</summary>
		[DllImport(Library, EntryPoint = "HostSetCompareOpen")]
		public static extern void SetCompareOpen([MarshalAs(UnmanagedType.U1)] bool open);

		[DllImport(Library)]
		private static extern void HostPut(IntPtr record, string name, double[] values, int count);

		[DllImport(Library)]
		private static extern int HostGet(IntPtr record, string name, [Out] double[] values, int max);
	}
}

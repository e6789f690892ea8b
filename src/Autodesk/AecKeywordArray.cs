/*
 * Exposes a native keyword array as a non-generic ICollection of KeywordInfo wrappers. Count,
 * GetAt and the range setters call the native array on every use, so the managed side holds no
 * copy of the items. Enumeration goes through KeywordCollectionEnumerator, which walks indexes
 * from 0 and re-reads Count on each step, and CopyTo fills an Array through the same GetAt calls.
 * DeleteUnmanagedObject tears down and frees the native array when the stored pointer is non-null.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace Autodesk
{
	namespace Aec
	{
		namespace ApplicationServices
		{
			namespace Utility
			{
  			  /// Defines the KeywordCollection wrapper class
				[Autodesk.AutoCAD.Runtime.Wrapper("AecKeywordArray")]
				public class KeywordCollection :
					Autodesk.AutoCAD.Runtime.DisposableWrapper, System.Collections.ICollection
				{
					[System.ComponentModel.Category("Miscellaneous")]
					public virtual int Count
					{
						get
						{
							unsafe
							{
								// Asked of the native array each time, so the count follows any
								// native change.
								return NativeMethods.AecKeywordArray_Count_get(GetImpObj());
							}
						}
					}


					public void DeleteAll()
					{
						unsafe
						{
							AecKeywordArray* impObj = GetImpObj();
							NativeMethods.AecKeywordArray_DeleteAll(impObj);
						}
					}


					public KeywordInfo GetAt(int index)
					{
						unsafe
						{
							// Each call builds a new KeywordInfo with autoDelete false, so the
							// returned wrapper does not own the element it points at.
							AecKeywordInfo* pRet = NativeMethods.AecKeywordArray_GetAt(GetImpObj(), index);
							return new KeywordInfo(new IntPtr(pRet), false);
						}
					}


					public void SetVisible([MarshalAs(UnmanagedType.U1)] Boolean isVisible,int startIndex,int endIndex)
					{
						unsafe
						{
							AecKeywordArray* impObj = GetImpObj();
							// startIndex and endIndex go to native unchecked, with the flag as 1
							// or 0.
							NativeMethods.AecKeywordArray_SetVisible(impObj,
								isVisible ? 1 : 0,startIndex,endIndex);
						}
					}


					public void SetEnabled([MarshalAs(UnmanagedType.U1)] Boolean isEnabled,int startIndex,int endIndex)
					{
						unsafe
						{
							AecKeywordArray* impObj = GetImpObj();
							NativeMethods.AecKeywordArray_SetEnabled(impObj,
								isEnabled ? 1 : 0,startIndex,endIndex);
						}
					}


					public void SetAsDefault(int index)
					{
						unsafe
						{
							AecKeywordArray* impObj = GetImpObj();
							NativeMethods.AecKeywordArray_SetAsDefault(impObj,index);
						}
					}


					internal unsafe AecKeywordArray* GetImpObj()
					{
						return (AecKeywordArray*)this.UnmanagedObject.ToPointer();
					}


					internal static KeywordCollection Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] Boolean autoDelete)
					{
						return new KeywordCollection(unmanagedPointer, autoDelete);
					}

					protected internal KeywordCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] Boolean autoDelete)
						: base(unmanagedPointer, autoDelete)
					{
					}


					// System.Collections.ICollection.
					protected internal virtual void CopyTo(Array array,int index)
					{
						// Argument checks run in order: null array, then multi-dimensional array,
						// then negative index, then index past the end.
						if (array == null) {
							throw (new System.ArgumentNullException("array"));
						}

						if (array.Rank != 1) {
								throw (new System.ArgumentException("array->Rank != 1"));
						}

						if (index < 0) {
								throw (new System.ArgumentOutOfRangeException("index"));
						}

						if (index > array.Length) {
								throw(new System.ArgumentOutOfRangeException("index"));
						}
						// Example: with Count 3 and an array of length 5, index 2 fits because 3 +
						// 2 = 5, while index 3 throws because 6 > 5.
						if ((Count + index) > array.Length)
						{
							throw(new System.ArgumentOutOfRangeException("index"));
						}

						// Count is re-read from native on each loop test, and each slot gets its
						// own new non-owning KeywordInfo.
						for (int i = 0; i < Count; i++)
						{
							array.SetValue(this.GetAt(i), i + index);
						}
					}

					void System.Collections.ICollection.CopyTo(Array array, int index)
					{
						this.CopyTo(array, index);
					}

					protected internal System.Object SyncRoot
					{
						get
						{
							// managed wrapper does not have its own synchronization mechanism
							return null;
						}
					}

					protected internal System.Boolean IsSynchronized
					{
						[return: MarshalAs(UnmanagedType.U1)]
						get
						{
							// managed wrapper it is never synchronized (thread safe)
							return false;
						}
					}

					System.Object System.Collections.ICollection.SyncRoot
					{
						get
						{
							return this.SyncRoot;
						}
					}

					System.Boolean System.Collections.ICollection.IsSynchronized
					{
						get
						{
							return this.IsSynchronized;
						}
					}

					// System.Collections.IEnumerable.
					protected internal virtual System.Collections.IEnumerator GetEnumerator()
					{
						return new KeywordCollectionEnumerator(this);
					}

					System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
					{
						return this.GetEnumerator();
					}

					protected override void DeleteUnmanagedObject()
					{
						unsafe
						{
							AecKeywordArray* pNative = this.GetImpObj();
							// A null pointer skips both calls.
							if (null != pNative)
							{
								// The native teardown runs before Delete frees the pointer, so the
								// pointer is never used after it is freed.
								NativeMethods.aecKeywordArrayDelete(pNative);

								NativeMethods.Delete(pNative);
							}
						}
					}
                }
			}
		}
	}
}
  // Implements the enumerator
internal class KeywordCollectionEnumerator : System.Collections.IEnumerator
{
	/// <summary>
	/// Only a reference to the collection is held; every element read goes back through it.
	/// </summary>
	private Autodesk.Aec.ApplicationServices.Utility.KeywordCollection m_col;
	/// <summary>
	/// Starts at -1 so the first MoveNext lands on index 0; Current passes m_i to GetAt without its
	/// own bounds check.
	/// </summary>
	private int m_i;
	
	public KeywordCollectionEnumerator(Autodesk.Aec.ApplicationServices.Utility.KeywordCollection col)
	{
		m_col = col;
		m_i = -1;
	}

	object System.Collections.IEnumerator.Current
	{
		get
		{
			return this.Current;
		}
	}

	[System.ComponentModel.Category("Miscellaneous")]
	public virtual Autodesk.Aec.ApplicationServices.Utility.KeywordInfo Current
	{
		get
		{
			return m_col.GetAt(m_i);
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		// Example: with Count 2, MoveNext returns true at 0 and 1 and false at 2; because Count is
		// read on each call, a native change mid-walk moves that stopping point.
		m_i++;
		return m_i < m_col.Count;
	}

	public virtual void Reset()
	{
		// Returns to -1 so the next MoveNext starts again at index 0.
		m_i = -1;
	}
}

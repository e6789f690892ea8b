/*
 * Wraps one native keyword entry and exposes its three strings and three flags as properties. Each
 * string getter fetches a native buffer, turns it into a char pointer with
 * CharSetUtils.UnmanagedToCharArray and builds a new string from it, so every read makes a fresh
 * copy. Each flag reads and writes the native entry directly, sending 1 or 0 and treating any
 * nonzero result as true. The wrapper never frees the native entry on disposal, in line with
 * KeywordCollection.GetAt creating it with autoDelete false.
 */
using System;

using System.Runtime.InteropServices;

namespace Autodesk
{
    namespace Aec
    {
        namespace ApplicationServices
        {
            namespace Utility
            {

                // define the wrapper class to support managed interfaces
                [Autodesk.AutoCAD.Runtime.Wrapper("AecKeywordInfo")]
                public class KeywordInfo : Autodesk.AutoCAD.Runtime.DisposableWrapper
                {
                    [System.ComponentModel.Category("Miscellaneous")]
                    public string LocalKeyword
                    {
                        get
                        {
                            unsafe
                            {
                                // Nothing is cached, so two reads make two native calls and two
                                // separate strings.
                                NativeCharBuffer* local = NativeMethods.AecKeywordInfo_LocalKeyword_get(GetImpObj());
                                char* chars = CharSetUtils.UnmanagedToCharArray(local);

                                // new string(char*) copies characters up to the first null
                                // character, so the buffer must be null-terminated.
                                return new string(chars);
                            }
                        }
                    }


                    [System.ComponentModel.Category("Miscellaneous")]
                    public string GlobalKeyword
                    {
                        get
                        {
                            unsafe
                            {
                                // Same path as LocalKeyword, read from the global keyword buffer.
                                NativeCharBuffer* global = NativeMethods.AecKeywordInfo_GlobalKeyword_get(GetImpObj());
                                char* chars = CharSetUtils.UnmanagedToCharArray(global);

                                return new string(chars);
                            }
                        }
                    }


                    [System.ComponentModel.Category("Miscellaneous")]
                    public string OptionString
                    {
                        get
                        {
                            unsafe
                            {
                                // Same conversion again, from the option string buffer.
                                NativeCharBuffer* option = NativeMethods.AecKeywordInfo_OptionString_get(GetImpObj());
                                char* chars = CharSetUtils.UnmanagedToCharArray(option);

                                return new string(chars);
                            }
                        }
                    }


                    [System.ComponentModel.Category("Miscellaneous")]
                    public Boolean IsVisible
                    {
                        [param:MarshalAs(UnmanagedType.U1)]
                        set
                        {
                            unsafe
                            {
                                // true becomes 1 and false 0; no native result is checked.
                                NativeMethods.AecKeywordInfo_IsVisible_set(GetImpObj(), value ? 1 : 0);
                            }
                        }

                        [return:MarshalAs(UnmanagedType.U1)]
                        get
                        {
                            unsafe
                            {
                                // Any nonzero native value reads as true.
                                return NativeMethods.AecKeywordInfo_IsVisible_get(GetImpObj()) != 0;
                            }
                        }
                    }


                    [System.ComponentModel.Category("Miscellaneous")]
                    public Boolean IsEnabled
                    {
                        [param: MarshalAs(UnmanagedType.U1)]
                        set
                        {
                            unsafe
                            {
                                NativeMethods.AecKeywordInfo_IsEnabled_set(GetImpObj(), value ? 1 : 0);
                            }
                        }

                        [return: MarshalAs(UnmanagedType.U1)]
                        get
                        {
                            unsafe
                            {
                                // Same rule as IsVisible: nonzero means true.
                                return NativeMethods.AecKeywordInfo_IsEnabled_get(GetImpObj()) != 0;
                            }
                        }
                    }
                        

                    [System.ComponentModel.Category("Miscellaneous")]
                    public Boolean IsDefault
                    {
                        [param: MarshalAs(UnmanagedType.U1)]
                        set
                        {
                            unsafe
                            {
                                // Sets the flag on this entry only; nothing here clears it on
                                // other entries, unlike the array-level
                                // KeywordCollection.SetAsDefault call.
                                NativeMethods.AecKeywordInfo_IsDefault_set(GetImpObj(), value ? 1 : 0);
                            }
                        }

                        [return: MarshalAs(UnmanagedType.U1)]
                        get
                        {
                            unsafe
                            {
                                return NativeMethods.AecKeywordInfo_IsDefault_get(GetImpObj()) != 0;
                            }
                        }
                    }



                    internal unsafe AecKeywordInfo* GetImpObj()
                    {
                        // Unchecked cast of the stored handle; a zero handle gives a null pointer
                        // to every getter and setter.
                        return (AecKeywordInfo*)this.UnmanagedObject.ToPointer();
                    }


                    internal static KeywordInfo Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] Boolean autoDelete)
                    {
                        return new KeywordInfo(unmanagedPointer, autoDelete);
                    }

                    /// <summary>
                    /// Public, unlike the other wrapper constructors, so outside code can wrap any
                    /// pointer; even with autoDelete true, DeleteUnmanagedObject below frees
                    /// nothing.
                    /// </summary>
                    public KeywordInfo(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] Boolean autoDelete)
                        : base(unmanagedPointer, autoDelete)
                    {
                    }

                    protected override void DeleteUnmanagedObject()
                    {
                    }
                }
            }
        }
    }
}

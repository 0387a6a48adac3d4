/*
 * Declares a Word field: its code as a Word Range, its WdFieldType kind, and an Update call.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002092F-0000-0000-C000-000000000046")]
    [DefaultMember("Code")]
    public interface Field
    {
        /// <summary>
        /// Code is the DispId 0 default member and can be set; the setter takes a Range interface
        /// pointer.
        /// </summary>
        [DispId(0)]
        Range Code
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            [DispId(0)]
            set;
        }

        /// <summary>
        /// Type has only a getter, so a field's kind cannot be changed through this interface.
        /// </summary>
        [DispId(1)]
        WdFieldType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        /// <summary>
        /// Update hands the COM call's bool result back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        bool Update();

    }
}

/*
 * Declares the Excel sheet collection for COM interop. Add creates sheets positioned by optional
 * Before, After, Count and Type VARIANTs, and get_Item fetches one sheet. Both return IDispatch
 * pointers as object, so callers must cast the result to an interface such as _Worksheet
 * themselves.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [DefaultMember("_Default")]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(4) makes the runtime pass the locale ID as the fifth unmanaged argument,
        /// after Before, After, Count and Type at indexes 0 to 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(181)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [LCIDConversion(4)]
        object Add(
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object Before,
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object After,
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object Count,
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object Type);

        /// <summary>
        /// Item is an indexed property, called in its get_Item form; the index is one-based.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(170)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Item([MarshalAs(UnmanagedType.Struct)] [In] object Index);
    }
}

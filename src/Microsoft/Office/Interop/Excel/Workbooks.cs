/*
 * Declares the COM collection method that creates a workbook, optionally from a Template VARIANT,
 * and returns it as a Workbook interface.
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
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) inserts the locale ID right after Template, the only parameter, at
        /// index 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(181)]
        [LCIDConversion(1)]
        Workbook Add(
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object Template);
    }
}

/*
 * Declares a worksheet's Cells range and its Paste method for COM interop. Cells yields the Range
 * interface declared alongside, which offers a row and column indexer.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208D8-0000-0000-C000-000000000046")]
    public interface _Worksheet
    {
        [DispId(238)]
        Range Cells
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(238)]
            get;
        }

        /// <summary>
        /// Destination and Link are optional VARIANTs. LCIDConversion(2) puts the locale ID after
        /// both of them, at index 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        [LCIDConversion(2)]
        void Paste(
            [Optional] [MarshalAs(UnmanagedType.Struct)] [In]
            object Destination,
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object Link);
    }
}

/*
 * Exposes Word's equation collection: a Count, an integer indexer that returns OMath items, and
 * enumeration.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("873E774B-926A-4CB1-878D-635A45187595")]
    public interface OMaths : IEnumerable
    {
        [DispId(103)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(103)]
            get;
        }

        /// <summary>
        /// The indexer is DispId 0 and get-only. The index passes by value, and each read returns
        /// an OMath interface pointer.
        /// </summary>
        [DispId(0)]
        OMath this[[In] int Index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}

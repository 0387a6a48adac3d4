/*
 * Exposes Word's borders collection as enumerable and indexed by WdBorderType.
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
    [Guid("0002093C-0000-0000-C000-000000000046")]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// The indexer is get-only and returns a Border interface, so changes go through that
        /// object's setters.
        /// </summary>
        [DispId(0)]
        Border this[
            [In]
            WdBorderType Index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }


    }
}

/*
 * Exposes Word's frame collection as enumerable, with a read-only Count fetched through DispId 1.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [DefaultMember("Item")]
    [Guid("0002092B-0000-0000-C000-000000000046")]
    public interface Frames : IEnumerable
    {
        /// <summary>
        /// Count returns the native int directly; a 32-bit integer needs no MarshalAs.
        /// </summary>
        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

    }
}

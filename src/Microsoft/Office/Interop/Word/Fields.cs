/*
 * Declares Word's field collection: a Count, enumeration through the COM new-enum member, and Add,
 * which inserts a Field at a given Range.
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
    [Guid("00020930-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    public interface Fields : IEnumerable
    {
        /// <summary>
        /// Count is read-only, and each access makes a fresh call across COM.
        /// </summary>
        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        /// <summary>
        /// As in CaptionLabels, DispId -4 with the enumerator marshaler turns the COM enumerator
        /// into an IEnumerator, and the new modifier makes foreach bind to this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType =
            "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"
        )]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Range is required. Type, Text and PreserveFormatting are optional VARIANTs passed by
        /// ref, so C# callers may omit them or pass locals that the call can write back to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(105)]
        Field Add(
            [MarshalAs(UnmanagedType.Interface)] [In]
            Range Range,
            [Optional] [MarshalAs(UnmanagedType.Struct)] [In]
            ref object Type,
            [Optional] [MarshalAs(UnmanagedType.Struct)] [In]
            ref object Text,
            [Optional] [MarshalAs(UnmanagedType.Struct)] [In]
            ref object PreserveFormatting);
    }
}

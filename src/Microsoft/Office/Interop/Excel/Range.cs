/*
 * Declares Excel cell-range COM members for managed code: reading and writing cell contents,
 * moving to neighbouring or surrounding ranges, and actions such as AutoFit and Select. Every
 * member carries PreserveSig, and values cross the boundary either as VARIANTs marshaled from
 * object or as Range interface pointers. Navigation members such as CurrentRegion, EntireColumn
 * and get_Offset therefore return further Range objects, which callers can chain to reach other
 * cells.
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
    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(2)]
    public interface Range
    {
        /// <summary>
        /// The call's VARIANT result comes back as object. Callers that need no result can discard
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(237)]
        object AutoFit();

        [DispId(243)]
        Range CurrentRegion
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(243)]
            get;
        }

        /// <summary>
        /// The indexer is the DispId 0 default member, named _Default for COM. Both indices are
        /// optional VARIANTs, so range[1, 2] passes the row and column as boxed ints.
        /// </summary>
        [DispId(0)]
        [IndexerName("_Default")]
        object this[
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object RowIndex,
            [Optional] [MarshalAs(UnmanagedType.Struct)] [In]
            object ColumnIndex] {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            [param: Optional]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(0)]
            set;
        }

        /// <summary>
        /// EntireColumn returns another Range through DispId 246, so it can be chained with the
        /// other navigation members.
        /// </summary>
        [DispId(246)]
        Range EntireColumn
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(246)]
            get;
        }

        /// <summary>
        /// Offset takes arguments, which a C# property cannot, so it appears as its get_Offset
        /// accessor method. SpecialName marks it as a property accessor.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(254)]
        Range get_Offset(
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object RowOffset,
            [Optional] [MarshalAs(UnmanagedType.Struct)] [In]
            object ColumnOffset);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(235)]
        object Select();

        /// <summary>
        /// Value also takes a parameter, so it is split into get_Value and set_Value, which share
        /// DispId 6. RangeValueDataType can be omitted to read the plain value.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(6)]
        object get_Value([MarshalAs(UnmanagedType.Struct)] [Optional] [In] object RangeValueDataType);

        /// <summary>
        /// The value being written is the second argument, value, after the optional data type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [SpecialName]
        [DispId(6)]
        void set_Value([MarshalAs(UnmanagedType.Struct)] [Optional] [In] object RangeValueDataType,
            [MarshalAs(UnmanagedType.Struct)] [Optional] [In]
            object value);

        /// <summary>
        /// Value2 takes no data-type argument, so it can be an ordinary property with its own
        /// DispId.
        /// </summary>
        [DispId(1388)]
        object Value2
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1388)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            [DispId(1388)]
            set;
        }

        /// <summary>
        /// WrapText is typed object, so a read returns whatever VARIANT the call yields, and
        /// callers must check its type before casting.
        /// </summary>
        [DispId(276)]
        object WrapText
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(276)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            [DispId(276)]
            set;
        }

    }
}

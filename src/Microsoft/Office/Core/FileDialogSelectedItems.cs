/*
 * Presents the dialog's selected paths as a COM collection that managed code can both index and
 * enumerate.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Core
{
    [ComImport]
    [Guid("000C0363-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    public interface FileDialogSelectedItems : _IMsoDispObj, IEnumerable
    {
        /// <summary>
        /// DispId 0 makes this the default member. Index goes in by value and the path comes back
        /// as a BSTR.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int Index);
    }
}

/*
 * Exposes a file dialog's COM members to managed code: the starting file name, a Show call that
 * returns an int, and the selection as a FileDialogSelectedItems collection. Each member is bound
 * to its dispatch ID.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The GUID binds this interface to its COM type. DefaultMember("Item") lets late-bound callers
    /// reach Item without naming it.
    /// </summary>
    [ComImport]
    [Guid("000C0362-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    public interface FileDialog : _IMsoDispObj
    {
        [DispId(1610809356)]
        string InitialFileName
        {
            // Both accessors marshal the name as a BSTR, so each read builds a new managed string
            // from the native one.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809356)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1610809356)]
            set;
        }

        [DispId(1610809358)]
        FileDialogSelectedItems SelectedItems
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809358)]
            get;
        }

        /// <summary>
        /// DispId 0 is the dispatch default-member ID, which matches the DefaultMember attribute on
        /// the interface.
        /// </summary>
        [DispId(0)]
        string Item
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        int Show();
    }
}

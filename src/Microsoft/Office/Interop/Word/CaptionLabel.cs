/*
 * Declares one Word caption label: its read-only Name and ID, its settable number style and
 * position, and a Delete call. The CaptionLabels collection's Add method returns this interface.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// DefaultMember("Name") together with DispId 0 makes the name the label's default value for
    /// late-bound callers.
    /// </summary>
    [ComImport]
    [Guid("00020979-0000-0000-C000-000000000046")]
    [DefaultMember("Name")]
    public interface CaptionLabel
    {
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// ID has only a getter, so a label's identifier cannot be changed through this interface.
        /// </summary>
        [DispId(2)]
        WdCaptionLabelID ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [DispId(4)]
        WdCaptionNumberStyle NumberStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(4)]
            set;
        }

        [DispId(7)]
        WdCaptionPosition Position
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(7)]
            set;
        }

        /// <summary>
        /// Delete uses DispId 100, the same ID CaptionLabels uses for Add. Dispatch IDs are scoped
        /// to each interface, so the two do not clash.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Delete();

    }
}

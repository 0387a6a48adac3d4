/*
 * Declares a single Word border's visibility and line style as COM properties, so callers can show
 * or hide one border and choose how it is drawn.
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
    [ComImport]
    [Guid("0002093B-0000-0000-C000-000000000046")]
    [DefaultMember("Visible")]
    public interface Border
    {
        [DispId(0)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0)]
            set;
        }

        /// <summary>
        /// LineStyle has no MarshalAs, so the WdLineStyle enum crosses the boundary as its
        /// underlying integer value.
        /// </summary>
        [DispId(3)]
        WdLineStyle LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(3)]
            set;
        }

    }
}

/*
 * Declares a Word equation object with one read-only member, Range, which returns a Word Range
 * through DispId 103.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("E4442A83-F623-459C-8E95-8BFB44DCF23A")]
    public interface OMath
    {
        /// <summary>
        /// This DispId 103 is scoped to OMath and is independent of Count's 103 on OMaths.
        /// </summary>
        [DispId(103)]
        Range Range
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(103)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}

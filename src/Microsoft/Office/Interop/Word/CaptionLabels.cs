/*
 * Declares Word's caption-label collection, which can be enumerated from managed code and can
 * create a label by name.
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
    [Guid("00020978-0000-0000-C000-000000000046")]
    public interface CaptionLabels : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum ID, and the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator. The new modifier hides IEnumerable's version, so foreach
        /// over this interface uses this one.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType =
            "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"
        )]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Name goes in as a BSTR and the new label comes back as a CaptionLabel interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(100)]
        CaptionLabel Add([MarshalAs(UnmanagedType.BStr)] [In] string Name);

    }
}

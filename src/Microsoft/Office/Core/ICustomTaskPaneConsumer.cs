/*
 * Declares the COM callback that receives an ICTPFactory instance, marshaled as an interface
 * pointer, through DispId 1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ComImport]
    [Guid("000C033E-0000-0000-C000-000000000046")]
    public interface ICustomTaskPaneConsumer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void CTPFactoryAvailable([MarshalAs(UnmanagedType.Interface)] [In] ICTPFactory CTPFactoryInst);
    }
}

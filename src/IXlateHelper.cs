/*
 * Declares an unmanaged COM translation component for .NET callers, who reach it through
 * runtime-generated wrappers. Every string argument and result is marshalled as a BSTR. Because
 * the interface is imported, method order here fixes the vtable slots, so it must match the
 * component's own definition.
 */
namespace SolviDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// This must equal the component's interface ID, or casting a COM object to this interface
    /// throws InvalidCastException.
    /// </summary>
    [Guid("C168425D-232D-4AC5-9E67-17CDAC5642C0")]
    [ComImport()]
    [TypeLibType((System.Int16)4160)]
    public interface IXlateHelper
    {
        /// <summary>
        /// No managed body exists; the runtime forwards each call to the COM object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SetEnginePair([In] [MarshalAs(UnmanagedType.BStr)] string bstrPair);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SyncTranslate([In] [MarshalAs(UnmanagedType.BStr)] string bstrSrc);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void EditCommonPreferences();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int IsEngineAvailable([In] [MarshalAs(UnmanagedType.BStr)] string bstrPair);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetEngineName([In] [MarshalAs(UnmanagedType.BStr)] string bstrPair);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SyncTranslateForWord([In] [MarshalAs(UnmanagedType.BStr)] string bstrSrc);
    }
}

/*
 * Declares urlmon's URL security manager COM interface, so that managed code can call it through
 * an object cast to this type. Every method has PreserveSig, so each returns the raw HRESULT (0 on
 * success) instead of throwing, and callers must check that value themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    /// <summary>
    /// Interfaz COM del administrador de seguridad de URL de Windows (urlmon).
    /// El orden de los métodos sigue la tabla virtual de la interfaz.
    /// </summary>
    [ComImport, Guid("79eac9ee-baf9-11ce-8c82-00aa004ba90b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager
    {
        [PreserveSig]
        int SetSecuritySite([In] IntPtr pSite);

        [PreserveSig]
        int GetSecuritySite([Out] out IntPtr pSite);

        /// <summary>
        /// pdwZone receives the zone number that the URL maps to, for example 2 for trusted sites.
        /// </summary>
        [PreserveSig]
        int MapUrlToZone([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out uint pdwZone, uint dwFlags);

        [PreserveSig]
        int GetSecurityId([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, [MarshalAs(UnmanagedType.LPArray)] byte[] pbSecurityId, ref uint pcbSecurityId, uint dwReserved);

        [PreserveSig]
        int ProcessUrlAction([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, uint dwAction, out byte pPolicy, uint cbPolicy, byte pContext, uint cbContext, uint dwFlags, uint dwReserved);

        [PreserveSig]
        int QueryCustomPolicy([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, ref Guid guidKey, ref byte ppPolicy, ref uint pcbPolicy, ref byte pContext, uint cbContext, uint dwReserved);

        /// <summary>
        /// dwFlags chooses whether the pattern is added to the zone or removed from it.
        /// </summary>
        [PreserveSig]
        int SetZoneMapping(uint dwZone, [In, MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, uint dwFlags);
    }
}

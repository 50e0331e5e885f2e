/*
 * Declares a second hidden, dual COM interface for the control. It has its own Guid and the same
 * members as dalnorenBrowser___v0, in the same order and with the same dispatch ids. With no
 * InterfaceType given, member order fixes the vtable slots, so early-bound callers need this order
 * kept. Late-bound callers reach the same members by dispatch id.
 */
namespace galbeTix
{
    using mshtml;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the only declared difference from v0. Asking the COM object for each interface
    /// by its Guid therefore succeeds or fails independently.
    /// </summary>
    [ComImport, Guid("2CD5821C-3369-4C9E-9AB3-6B9E7DBC11BC"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface dalnorenBrowser___v1
    {
        /// <summary>
        /// Name and MenuText are in/out BSTRs that the control may replace. Omitted Enabled,
        /// Checked and Visible default to true, false and true.
        /// </summary>
        [DispId(0x60030060)]
        short MenuAdd([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string MenuText, [In, Out, Optional, DefaultParameterValue(true)] ref bool Enabled, [In, Out, Optional, DefaultParameterValue(false)] ref bool Checked, [In, Out, Optional, DefaultParameterValue(true)] ref bool Visible);
        [DispId(0x60030061)]
        bool MenuRemove([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name);
        /// <summary>
        /// The flags arrive as Checked, Enabled, Visible, not in MenuAdd's order, so positional
        /// arguments must be matched by name.
        /// </summary>
        [DispId(0x60030062)]
        void MenuChange([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out] ref bool Checked, [In, Out] ref bool Enabled, [In, Out] ref bool Visible);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6003006D)]
        string GetClipboardHTML();
        /// <summary>
        /// Document is read-only and comes back as an mshtml DispHTMLDocument interface pointer.
        /// </summary>
        [DispId(0x6803005F)]
        DispHTMLDocument Document { [DispId(0x6803005F)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Both accessors share one dispatch id and carry TypeLibFunc(60), a raw flag value, rather
        /// than the named FNonBrowsable flag used on CurrentElement.
        /// </summary>
        [DispId(0x6803005E)]
        string bodyHTML { [DispId(0x6803005E), TypeLibFunc(60)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005E), TypeLibFunc(60)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005D)]
        bool CSSHttp { [DispId(0x6803005D)] get; [DispId(0x6803005D)] [param: In] set; }
        [DispId(0x6803005C)]
        string CSSText { [DispId(0x6803005C)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005C)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005B)]
        string BaseHREF { [DispId(0x6803005B)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005B)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005A)]
        string allHTML { [DispId(0x6803005A)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005A)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DontShowDialog may be omitted and then defaults to false.
        /// </summary>
        [DispId(0x60030079)]
        void printDocument([In, Out, Optional, DefaultParameterValue(false)] ref bool DontShowDialog);
        [DispId(0x6003007A)]
        void printPreviewDocument();
        [DispId(0x6003007B)]
        void pageSetupDocument();
        [DispId(0x68030059)]
        bool RespondToEvents { [DispId(0x68030059)] get; [DispId(0x68030059)] [param: In] set; }
        [DispId(0x68030058)]
        bool AllowMouseSelect { [DispId(0x68030058)] get; [DispId(0x68030058)] [param: In] set; }
        /// <summary>
        /// sURL is passed in and out, so the caller's variable may change after the call.
        /// </summary>
        [DispId(0x6003007C)]
        void OpenURL([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sURL);
        /// <summary>
        /// The attribute order differs from the v0 interface, but the flag is the same:
        /// FNonBrowsable.
        /// </summary>
        [DispId(0x68030057)]
        IHTMLElement CurrentElement { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030057)] [return: MarshalAs(UnmanagedType.Interface)] get; [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030057)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x68030056)]
        bool ShowRightClickClipboardmenu { [DispId(0x68030056)] get; [DispId(0x68030056)] [param: In] set; }
        [DispId(0x6003007D)]
        void setLicenceKey([In, Out, MarshalAs(UnmanagedType.BStr)] ref string LicKey);
        /// <summary>
        /// Handle offers only a getter and returns a 32-bit int, so it cannot be set through this
        /// interface.
        /// </summary>
        [DispId(0x6803007E)]
        int Handle { [DispId(0x6803007E)] get; }
    }
}

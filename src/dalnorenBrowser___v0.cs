/*
 * Declares a hidden, dual COM interface for the control. It has the same menu, clipboard, print,
 * URL and licence-key methods as the class, with matching dispatch ids, plus properties. These
 * properties hand out an mshtml document and element, read and write HTML and CSS strings, toggle
 * behaviour flags, and return a read-only int handle. Because the interface is dual, early-bound
 * callers depend on member order for vtable slots, while late-bound callers find members by
 * dispatch id.
 */
namespace galbeTix
{
    using mshtml;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden hides this interface from browsers. It declares no InterfaceType, so it is dual
    /// and its member order fixes the vtable slots. Reorder nothing here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("13496B02-C412-436A-B4D5-621AB0C617D6")]
    public interface dalnorenBrowser___v0
    {
        /// <summary>
        /// Omitted Enabled, Checked and Visible default to true, false and true. The two strings
        /// are in/out BSTRs that the control may rewrite.
        /// </summary>
        [DispId(0x60030060)]
        short MenuAdd([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string MenuText, [In, Out, Optional, DefaultParameterValue(true)] ref bool Enabled, [In, Out, Optional, DefaultParameterValue(false)] ref bool Checked, [In, Out, Optional, DefaultParameterValue(true)] ref bool Visible);
        [DispId(0x60030061)]
        bool MenuRemove([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name);
        /// <summary>
        /// The argument order is Checked, Enabled, Visible, which differs from MenuAdd, so passing
        /// flags positionally from one call to the other swaps their meanings.
        /// </summary>
        [DispId(0x60030062)]
        void MenuChange([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out] ref bool Checked, [In, Out] ref bool Enabled, [In, Out] ref bool Visible);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6003006D)]
        string GetClipboardHTML();
        /// <summary>
        /// Document has only a getter. It returns an mshtml DispHTMLDocument interface pointer, so
        /// callers work with the page through mshtml members.
        /// </summary>
        [DispId(0x6803005F)]
        DispHTMLDocument Document { [DispId(0x6803005F)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter and setter share one dispatch id, and each carries TypeLibFunc(60), a raw
        /// flag value rather than a named flag. Strings cross as BSTRs both ways.
        /// </summary>
        [DispId(0x6803005E)]
        string bodyHTML { [DispId(0x6803005E), TypeLibFunc(60)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005E), TypeLibFunc(60)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005D)]
        bool CSSHttp { [DispId(0x6803005D)] get; [DispId(0x6803005D)] [param: In] set; }
        [DispId(0x6803005C)]
        string CSSText { [DispId(0x6803005C)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005C)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005B)]
        string BaseHREF { [DispId(0x6803005B)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005B)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// allHTML has its own dispatch id, separate from bodyHTML, so each is read and written
        /// through its own calls.
        /// </summary>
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
        /// sURL is passed by reference in and out, so the control may change the caller's string.
        /// </summary>
        [DispId(0x6003007C)]
        void OpenURL([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sURL);
        /// <summary>
        /// FNonBrowsable hides this property from browsers. The element is marshalled as an
        /// interface pointer.
        /// </summary>
        [DispId(0x68030057)]
        IHTMLElement CurrentElement { [DispId(0x68030057), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)] [return: MarshalAs(UnmanagedType.Interface)] get; [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030057)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x68030056)]
        bool ShowRightClickClipboardmenu { [DispId(0x68030056)] get; [DispId(0x68030056)] [param: In] set; }
        [DispId(0x6003007D)]
        void setLicenceKey([In, Out, MarshalAs(UnmanagedType.BStr)] ref string LicKey);
        /// <summary>
        /// Handle has only a getter, so it cannot be assigned through this interface. Its value
        /// comes back as a 32-bit int.
        /// </summary>
        [DispId(0x6803007E)]
        int Handle { [DispId(0x6803007E)] get; }
    }
}

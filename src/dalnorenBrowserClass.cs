/*
 * Declares a control class whose members have no bodies. Creating an instance asks COM for the
 * object registered under the class Guid, and the runtime forwards each method call to that
 * object. The class carries nine methods and eight events. Their dispatch ids match those in the
 * v0 and v1 interfaces, so late-bound calls reach the same member either way. Handlers for the
 * events attach through the event interface the class implements.
 */
namespace galbeTix
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FControl marks this coclass as a control. ClassInterfaceType.None means callers reach it
    /// only through the listed interfaces. The event source name ends in a double null because
    /// ComSourceInterfaces takes a null-separated list.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FControl), Guid("1394D046-2706-4EA6-9587-C4DB8638F56C"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("galbeTix.__dalnorenBrowser\0\0")]
    public class dalnorenBrowserClass : _dalnorenBrowser, dalnorenBrowser, __dalnorenBrowser_Event
    {
        /// <summary>
        /// Name and MenuText travel by reference in both directions, so the control may replace the
        /// caller's strings. When the flags are omitted, Enabled is true, Checked false and Visible
        /// true. The meaning of the short result is set by the control, not here.
        /// </summary>
        [DispId(0x60030060)]
        public virtual extern short MenuAdd([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string MenuText, [In, Out, Optional, DefaultParameterValue(true)] ref bool Enabled, [In, Out, Optional, DefaultParameterValue(false)] ref bool Checked, [In, Out, Optional, DefaultParameterValue(true)] ref bool Visible);
        [DispId(0x60030061)]
        public virtual extern bool MenuRemove([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name);
        /// <summary>
        /// The flags come in the order Checked, Enabled, Visible, unlike MenuAdd's Enabled,
        /// Checked, Visible, so positional arguments must not be copied between the two calls. None
        /// of them is optional.
        /// </summary>
        [DispId(0x60030062)]
        public virtual extern void MenuChange([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out] ref bool Checked, [In, Out] ref bool Enabled, [In, Out] ref bool Visible);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6003006D)]
        public virtual extern string GetClipboardHTML();
        /// <summary>
        /// DontShowDialog may be omitted and then defaults to false.
        /// </summary>
        [DispId(0x60030079)]
        public virtual extern void printDocument([In, Out, Optional, DefaultParameterValue(false)] ref bool DontShowDialog);
        [DispId(0x6003007A)]
        public virtual extern void printPreviewDocument();
        [DispId(0x6003007B)]
        public virtual extern void pageSetupDocument();
        /// <summary>
        /// sURL is passed in and out, so the caller's variable may hold a different string after
        /// the call.
        /// </summary>
        [DispId(0x6003007C)]
        public virtual extern void OpenURL([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sURL);
        [DispId(0x6003007D)]
        public virtual extern void setLicenceKey([In, Out, MarshalAs(UnmanagedType.BStr)] ref string LicKey);
        /// <summary>
        /// These events have no accessor bodies. Adding or removing a handler goes through the
        /// event interface the class implements, and a handler runs when the control raises the
        /// matching member on its source interface.
        /// </summary>
        public virtual extern event __dalnorenBrowser_HTMLClickEventHandler HTMLClick;
        public virtual extern event __dalnorenBrowser_HTMLRightClickEventHandler HTMLRightClick;
        public virtual extern event __dalnorenBrowser_CustomMenuClickEventHandler CustomMenuClick;
        public virtual extern event __dalnorenBrowser_CustomMenuBeforeClickEventHandler CustomMenuBeforeClick;
        public virtual extern event __dalnorenBrowser_ClipboardCopyCompletedEventHandler ClipboardCopyCompleted;
        public virtual extern event __dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler ClipboardCopyBeforeBegin;
        public virtual extern event __dalnorenBrowser_ViewerErrorEventHandler ViewerError;
        public virtual extern event __dalnorenBrowser_FocusEventHandler Focus;
    }
}

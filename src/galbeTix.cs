/*
 * Declares the .NET view of a COM browser control. One interface carries calls into the control:
 * menu items, clipboard HTML, printing, opening a URL and a licence key. A dispatch interface
 * lists the events the control raises, and delegate types plus an event interface mirror those
 * events for .NET code. The sink class receives each event call from the control and forwards it
 * to the one delegate it holds for that event.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace galbeTix
{
	/// <summary>
	/// Without an InterfaceType attribute the runtime binds this interface as dual, so calls go
	/// through the vtable and member order must match the control's; reordering these members would
	/// call the wrong method.
	/// </summary>
	[ComImport()]
	[TypeLibType(4304)]
	[Guid("4BDCDE18-45D0-49EE-AD31-C6AA8840FD38")]
	public interface _dalnorenBrowser
	{
		/// <summary>
		/// Because the interface is ComImport, C# callers may drop ref and omit the last three
		/// flags, which then arrive as Enabled true, Checked false and Visible true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809440)]
		short MenuAdd([In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string Name, [In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string MenuText, [In][Out][Optional][DefaultParameterValue(true)] ref bool Enabled, [In][Out][Optional][DefaultParameterValue(false)] ref bool Checked, [In][Out][Optional][DefaultParameterValue(true)] ref bool Visible);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809441)]
		bool MenuRemove([In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string Name);

		/// <summary>
		/// Unlike MenuAdd, all flags here are required and the order is Checked, Enabled, Visible
		/// rather than Enabled, Checked, Visible, so positional arguments copied from one call to
		/// the other land in the wrong slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809442)]
		void MenuChange([In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string Name, [In][Out] ref bool Checked, [In][Out] ref bool Enabled, [In][Out] ref bool Visible);

		/// <summary>
		/// The returned BSTR is copied into a managed string by the marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809453)]
		[return:MarshalAsAttribute(UnmanagedType.BStr)]
		string GetClipboardHTML();

		/// <summary>
		/// An omitted argument is sent as false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809465)]
		void printDocument([In][Out][Optional][DefaultParameterValue(false)] ref bool DontShowDialog);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809466)]
		void printPreviewDocument();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809467)]
		void pageSetupDocument();

		/// <summary>
		/// The string goes out as a BSTR by reference, so a value the control writes back replaces
		/// the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809468)]
		void OpenURL([In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string sURL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809469)]
		void setLicenceKey([In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string LicKey);
	}

	/// <summary>
	/// The coclass interface: its GUID is that of the default interface _dalnorenBrowser, and
	/// new dalnorenBrowser() creates a dalnorenBrowserClass.
	/// </summary>
	[ComImport()]
	[Guid("4BDCDE18-45D0-49EE-AD31-C6AA8840FD38")]
	[CoClass(typeof(dalnorenBrowserClass))]
	public interface dalnorenBrowser
		: _dalnorenBrowser, __dalnorenBrowser_Event
	{
	}

	#region Event Interfaces

	/// <summary>
	/// Each delegate repeats the parameter list of one __dalnorenBrowser method, which lets the
	/// sink pass its arguments straight through; ComVisible(false) keeps these types out of what
	/// COM sees.
	/// </summary>
	[ComVisible(false)]
	public delegate void __dalnorenBrowser_HTMLClickEventHandler();

	[ComVisible(false)]
	public delegate void __dalnorenBrowser_HTMLRightClickEventHandler();

	/// <summary>
	/// A handler may change any of the four values, and the changes travel back to the control
	/// through the sink's ref parameters.
	/// </summary>
	[ComVisible(false)]
	public delegate void __dalnorenBrowser_CustomMenuClickEventHandler([In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string Name, [In][Out] ref short Index, [In][Out] ref bool Checked, [In][Out] ref bool Enabled);

	[ComVisible(false)]
	public delegate void __dalnorenBrowser_CustomMenuBeforeClickEventHandler();

	/// <summary>
	/// Clip_Format carries a br_Format value, 0 for text or 1 for HTML.
	/// </summary>
	[ComVisible(false)]
	public delegate void __dalnorenBrowser_ClipboardCopyCompletedEventHandler([In][Out] ref br_Format Clip_Format);

	[ComVisible(false)]
	public delegate void __dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler();

	[ComVisible(false)]
	public delegate void __dalnorenBrowser_ViewerErrorEventHandler([In][Out] ref int errNo, [In][Out][MarshalAsAttribute(UnmanagedType.BStr)] ref string errDesc);

	[ComVisible(false)]
	public delegate void __dalnorenBrowser_FocusEventHandler();

	/// <summary>
	/// Dispatch-only: the control raises events through IDispatch::Invoke by DispId, so the ids,
	/// not declaration order, pick the method. That is why ViewerError (8) can sit before Focus
	/// (7).
	/// </summary>
	[ComImport()]
	[Guid("D13F71B9-A768-461F-AB47-C9687B900D10")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(4240)]
	public interface __dalnorenBrowser
	{
		/// <summary>
		/// PreserveSig means no HRESULT is translated into an exception for these void calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void HTMLClick();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void HTMLRightClick();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void CustomMenuClick([MarshalAs(UnmanagedType.BStr)][In][Out] ref string Name, [In][Out] ref short Index, [In][Out] ref bool Checked, [In][Out] ref bool Enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void CustomMenuBeforeClick();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void ClipboardCopyCompleted([In][Out] ref br_Format Clip_Format);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void ClipboardCopyBeforeBegin();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		void ViewerError([In][Out] ref int errNo, [MarshalAs(UnmanagedType.BStr)][In][Out] ref string errDesc);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Focus();
	}

	/// <summary>
	/// The .NET side of __dalnorenBrowser: the runtime creates the provider named here for a
	/// control, and the provider advises one sink for each handler added.
	/// </summary>
	[ComEventInterface(typeof(__dalnorenBrowser), typeof(__dalnorenBrowser_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __dalnorenBrowser_Event
	{
		/// <summary>
		/// Each event here pairs with one m_…Delegate field of the sink.
		/// </summary>
		event __dalnorenBrowser_HTMLClickEventHandler HTMLClick;
		event __dalnorenBrowser_HTMLRightClickEventHandler HTMLRightClick;
		event __dalnorenBrowser_CustomMenuClickEventHandler CustomMenuClick;
		event __dalnorenBrowser_CustomMenuBeforeClickEventHandler CustomMenuBeforeClick;
		event __dalnorenBrowser_ClipboardCopyCompletedEventHandler ClipboardCopyCompleted;
		event __dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler ClipboardCopyBeforeBegin;
		event __dalnorenBrowser_ViewerErrorEventHandler ViewerError;
		event __dalnorenBrowser_FocusEventHandler Focus;
	}
	#endregion

	/// <summary>
	/// ClassInterface None means COM sees only __dalnorenBrowser on this class. Each method calls
	/// its stored delegate when one is set and otherwise returns without effect, so an event with
	/// no handler is ignored.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __dalnorenBrowser_SinkHelper
		: __dalnorenBrowser
	{
		/// <summary>
		/// Starts at zero, and nothing in this class reads or changes it after construction, so any
		/// other value is written from outside.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Each field is read only by its matching method below; leaving one null makes that event
		/// a no-op.
		/// </summary>
		public __dalnorenBrowser_HTMLClickEventHandler m_HTMLClickDelegate;
		public __dalnorenBrowser_HTMLRightClickEventHandler m_HTMLRightClickDelegate;
		public __dalnorenBrowser_CustomMenuClickEventHandler m_CustomMenuClickDelegate;
		public __dalnorenBrowser_CustomMenuBeforeClickEventHandler m_CustomMenuBeforeClickDelegate;
		public __dalnorenBrowser_ClipboardCopyCompletedEventHandler m_ClipboardCopyCompletedDelegate;
		public __dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler m_ClipboardCopyBeforeBeginDelegate;
		public __dalnorenBrowser_ViewerErrorEventHandler m_ViewerErrorDelegate;
		public __dalnorenBrowser_FocusEventHandler m_FocusDelegate;
		public void HTMLClick()
		{
			if (m_HTMLClickDelegate != null)
			{
				m_HTMLClickDelegate();
				return;
			}
		}

		public void HTMLRightClick()
		{
			if (m_HTMLRightClickDelegate != null)
			{
				m_HTMLRightClickDelegate();
				return;
			}
		}

		/// <summary>
		/// Passing the arguments by ref lets a handler's edits reach the control.
		/// </summary>
		public void CustomMenuClick(ref string Name, ref short Index, ref bool Checked, ref bool Enabled)
		{
			if (m_CustomMenuClickDelegate != null)
			{
				m_CustomMenuClickDelegate(ref Name, ref Index, ref Checked, ref Enabled);
				return;
			}
		}

		public void CustomMenuBeforeClick()
		{
			if (m_CustomMenuBeforeClickDelegate != null)
			{
				m_CustomMenuBeforeClickDelegate();
				return;
			}
		}

		public void ClipboardCopyCompleted(ref br_Format Clip_Format)
		{
			if (m_ClipboardCopyCompletedDelegate != null)
			{
				m_ClipboardCopyCompletedDelegate(ref Clip_Format);
				return;
			}
		}

		public void ClipboardCopyBeforeBegin()
		{
			if (m_ClipboardCopyBeforeBeginDelegate != null)
			{
				m_ClipboardCopyBeforeBeginDelegate();
				return;
			}
		}

		/// <summary>
		/// errNo and errDesc are forwarded by ref, so a handler can rewrite the error before the
		/// call returns.
		/// </summary>
		public void ViewerError(ref int errNo, ref string errDesc)
		{
			if (m_ViewerErrorDelegate != null)
			{
				m_ViewerErrorDelegate(ref errNo, ref errDesc);
				return;
			}
		}

		public void Focus()
		{
			if (m_FocusDelegate != null)
			{
				m_FocusDelegate();
				return;
			}
		}

		/// <summary>
		/// Being internal, the constructor lets only code in this assembly create sinks; it starts
		/// with cookie 0 and every delegate null.
		/// </summary>
		internal __dalnorenBrowser_SinkHelper()
			: base()
		{
			m_dwCookie = 0;
			m_HTMLClickDelegate = null;
			m_HTMLRightClickDelegate = null;
			m_CustomMenuClickDelegate = null;
			m_CustomMenuBeforeClickDelegate = null;
			m_ClipboardCopyCompletedDelegate = null;
			m_ClipboardCopyBeforeBeginDelegate = null;
			m_ViewerErrorDelegate = null;
			m_FocusDelegate = null;
		}
	}
	#region Enums

	/// <summary>
	/// Because TEXT has the value 0, an unset or default br_Format reads as BR_FORMAT_TEXT, not
	/// HTML.
	/// </summary>
	[Guid("C43F49B0-F204-44E5-A22A-3069870D29CA")]
	public enum br_Format
	{
		BR_FORMAT_HTML = 1,
		BR_FORMAT_TEXT = 0
	}
	#endregion
}

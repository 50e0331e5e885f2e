// Stand-in for the viewer control, a renderer that these machines lack. It renders nothing: it
// keeps what is set, loads local files as the page, and raises the control's events on every
// advised sink when a user's action is played through its User* methods. Its events do the
// runtime's part for a COM object, so handlers reach it through the library's own provider.
namespace galbeTix
{
    using mshtml;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text.RegularExpressions;

    public class dalnorenBrowserStandIn : dalnorenBrowser, dalnorenBrowser___v0, dalnorenBrowser___v1, IConnectionPointContainer
    {
        public class MenuEntry
        {
            public string Name, MenuText;
            public bool Enabled, Checked, Visible;
        }

        static readonly Regex Body = new Regex("(<body[^>]*>)(.*)(</body>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        readonly EventConnectionPoint m_EventPoint;
        readonly List<MenuEntry> m_Menu = new List<MenuEntry>();
        __dalnorenBrowser_Event m_Provider;
        string m_URL = "about:blank";
        string m_Clipboard = "";

        /// <summary>
        /// Where printDocument, printPreviewDocument and pageSetupDocument write their line.
        /// </summary>
        public TextWriter Printer = Console.Out;

        public dalnorenBrowserStandIn()
        {
            m_EventPoint = new EventConnectionPoint(this);
            allHTML = "";
        }

        #region Events

        /// <summary>
        /// Created on the first add, as the runtime does for a COM object: the provider is the one
        /// that __dalnorenBrowser_Event's ComEventInterface attribute names.
        /// </summary>
        __dalnorenBrowser_Event Provider
        {
            get
            {
                if (m_Provider == null)
                {
                    ComEventInterfaceAttribute events = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(__dalnorenBrowser_Event), typeof(ComEventInterfaceAttribute));
                    m_Provider = (__dalnorenBrowser_Event) Activator.CreateInstance(events.EventProvider, this);
                }
                return m_Provider;
            }
        }

        public event __dalnorenBrowser_HTMLClickEventHandler HTMLClick { add { Provider.HTMLClick += value; } remove { Provider.HTMLClick -= value; } }
        public event __dalnorenBrowser_HTMLRightClickEventHandler HTMLRightClick { add { Provider.HTMLRightClick += value; } remove { Provider.HTMLRightClick -= value; } }
        public event __dalnorenBrowser_CustomMenuClickEventHandler CustomMenuClick { add { Provider.CustomMenuClick += value; } remove { Provider.CustomMenuClick -= value; } }
        public event __dalnorenBrowser_CustomMenuBeforeClickEventHandler CustomMenuBeforeClick { add { Provider.CustomMenuBeforeClick += value; } remove { Provider.CustomMenuBeforeClick -= value; } }
        public event __dalnorenBrowser_ClipboardCopyCompletedEventHandler ClipboardCopyCompleted { add { Provider.ClipboardCopyCompleted += value; } remove { Provider.ClipboardCopyCompleted -= value; } }
        public event __dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler ClipboardCopyBeforeBegin { add { Provider.ClipboardCopyBeforeBegin += value; } remove { Provider.ClipboardCopyBeforeBegin -= value; } }
        public event __dalnorenBrowser_ViewerErrorEventHandler ViewerError { add { Provider.ViewerError += value; } remove { Provider.ViewerError -= value; } }
        public event __dalnorenBrowser_FocusEventHandler Focus { add { Provider.Focus += value; } remove { Provider.Focus -= value; } }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(__dalnorenBrowser).GUID)
                throw new COMException("No connection point for " + riid, unchecked((int) 0x80040200));
            ppCP = m_EventPoint;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // Here this throws NotImplementedException, whereas under the COM
            // IConnectionPointContainer contract EnumConnectionPoints hands back an enumerator
            // over the container's connection points.
            throw new NotImplementedException();
        }

        /// <summary>
        /// The connection point for __dalnorenBrowser; it keeps the advised sinks by cookie.
        /// </summary>
        class EventConnectionPoint : IConnectionPoint
        {
            readonly IConnectionPointContainer m_Container;
            internal readonly SortedDictionary<int, __dalnorenBrowser> m_Sinks = new SortedDictionary<int, __dalnorenBrowser>();
            int m_LastCookie;

            internal EventConnectionPoint(IConnectionPointContainer container)
            {
                m_Container = container;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++m_LastCookie;
                // A sink that is not a __dalnorenBrowser fails this cast with
                // InvalidCastException. Under the COM IConnectionPoint contract, Advise reports
                // CONNECT_E_CANNOTCONNECT for such a sink.
                m_Sinks.Add(pdwCookie, (__dalnorenBrowser) pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                // An unknown cookie is silently ignored, since SortedDictionary.Remove just
                // returns false. Under the COM IConnectionPoint contract, Unadvise reports
                // CONNECT_E_NOCONNECTION for a cookie that names no connection.
                m_Sinks.Remove(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = typeof(__dalnorenBrowser).GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = m_Container;
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }

        void Raise(Action<__dalnorenBrowser> call)
        {
            foreach (__dalnorenBrowser sink in new List<__dalnorenBrowser>(m_EventPoint.m_Sinks.Values))
                call(sink);
        }

        void RaiseViewerError(int errNo, string errDesc)
        {
            Raise(sink => sink.ViewerError(ref errNo, ref errDesc));
        }
        #endregion

        #region A user's actions

        public void UserClick()
        {
            Raise(sink => sink.HTMLClick());
        }

        public void UserRightClick()
        {
            Raise(sink => sink.HTMLRightClick());
        }

        public void UserFocus()
        {
            Raise(sink => sink.Focus());
        }

        /// <summary>
        /// Picks the custom menu entry Name; the entry keeps the Checked and Enabled that the
        /// handlers write back.
        /// </summary>
        public void UserPickMenu(string Name)
        {
            MenuEntry entry = FindMenu(Name);
            short index = (short) m_Menu.IndexOf(entry);
            bool isChecked = entry.Checked, enabled = entry.Enabled;
            Raise(sink => sink.CustomMenuBeforeClick());
            Raise(sink => sink.CustomMenuClick(ref Name, ref index, ref isChecked, ref enabled));
            entry.Checked = isChecked;
            entry.Enabled = enabled;
        }

        /// <summary>
        /// Selects the whole body and copies it as HTML.
        /// </summary>
        public void UserCopy()
        {
            br_Format format = br_Format.BR_FORMAT_HTML;
            Raise(sink => sink.ClipboardCopyBeforeBegin());
            m_Clipboard = bodyHTML;
            Raise(sink => sink.ClipboardCopyCompleted(ref format));
        }
        #endregion

        #region Custom menu

        /// <summary>
        /// The entry called Name, or null when there is none.
        /// </summary>
        public MenuEntry FindMenu(string Name)
        {
            return m_Menu.Find(entry => entry.Name == Name);
        }

        public short MenuAdd(ref string Name, ref string MenuText, ref bool Enabled, ref bool Checked, ref bool Visible)
        {
            m_Menu.Add(new MenuEntry { Name = Name, MenuText = MenuText, Enabled = Enabled, Checked = Checked, Visible = Visible });
            return (short) (m_Menu.Count - 1);
        }

        public bool MenuRemove(ref string Name)
        {
            return m_Menu.Remove(FindMenu(Name));
        }

        public void MenuChange(ref string Name, ref bool Checked, ref bool Enabled, ref bool Visible)
        {
            MenuEntry entry = FindMenu(Name);
            if (entry == null)
                return;
            entry.Checked = Checked;
            entry.Enabled = Enabled;
            entry.Visible = Visible;
        }
        #endregion

        #region Page

        public void OpenURL(ref string sURL)
        {
            string path = sURL.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(sURL).LocalPath : sURL;
            if (!File.Exists(path))
            {
                RaiseViewerError(53, "File not found: " + sURL);
                return;
            }
            allHTML = File.ReadAllText(path);
            m_URL = sURL;
        }

        public string allHTML { get; set; }

        /// <summary>
        /// The content of the page's body element; a page without one is all body.
        /// </summary>
        public string bodyHTML
        {
            get
            {
                Match body = Body.Match(allHTML);
                return body.Success ? body.Groups[2].Value : allHTML;
            }
            set
            {
                allHTML = Body.IsMatch(allHTML) ? Body.Replace(allHTML, body => body.Groups[1].Value + value + body.Groups[3].Value) : value;
            }
        }

        public string GetClipboardHTML()
        {
            return m_Clipboard;
        }

        public DispHTMLDocument Document { get { return null; } }
        public bool CSSHttp { get; set; }
        public string CSSText { get; set; }
        public string BaseHREF { get; set; }
        public bool RespondToEvents { get; set; }
        public bool AllowMouseSelect { get; set; }
        public IHTMLElement CurrentElement { get; set; }
        public bool ShowRightClickClipboardmenu { get; set; }
        public int Handle { get { return 0; } }
        #endregion

        #region Printing

        public void printDocument(ref bool DontShowDialog)
        {
            Printer.WriteLine("print " + m_URL + (DontShowDialog ? " without" : " after") + " the print dialog");
        }

        public void printPreviewDocument()
        {
            Printer.WriteLine("print preview of " + m_URL);
        }

        public void pageSetupDocument()
        {
            Printer.WriteLine("page setup for " + m_URL);
        }
        #endregion

        /// <summary>
        /// No key is valid here: every key is refused through ViewerError.
        /// </summary>
        public void setLicenceKey(ref string LicKey)
        {
            RaiseViewerError(1, "Licence key refused");
        }
    }
}

namespace galbeTix.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Each test reaches the stand-in control through the library's interfaces, its event provider
    /// and sinks. None removes the very last handler: that releases the connection point, which
    /// Marshal.ReleaseComObject refuses for a stand-in.
    /// </summary>
    public class dalnorenBrowserTests
    {
        readonly dalnorenBrowserStandIn control = new dalnorenBrowserStandIn();
        readonly List<string> log = new List<string>();

        dalnorenBrowser Browser { get { return control; } }

        string Open(string html)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, html);
            Browser.OpenURL(ref path);
            File.Delete(path);
            return path;
        }

        /// <summary>
        /// Each entry is added enabled, unchecked and visible, with text Name plus "...", so its
        /// index is its order of adding.
        /// </summary>
        void AddMenu(string Name)
        {
            string text = Name + "...";
            bool enabled = true, isChecked = false, visible = true;
            Browser.MenuAdd(ref Name, ref text, ref enabled, ref isChecked, ref visible);
        }

        [Fact]
        public void EventsReachEachAddedHandlerUntilItIsRemoved()
        {
            __dalnorenBrowser_HTMLClickEventHandler first = () => log.Add("first");
            Browser.HTMLClick += first;
            Browser.HTMLClick += () => log.Add("second");
            control.UserClick();
            Browser.HTMLClick -= first;
            control.UserClick();
            // The first click reaches both handlers. After first is removed, only second remains,
            // giving first, second, second.
            Assert.Equal(new[] { "first", "second", "second" }, log);
        }

        [Fact]
        public void MouseFocusAndErrorsReachTheirHandlers()
        {
            Browser.HTMLClick += () => log.Add("click");
            Browser.HTMLRightClick += () => log.Add("right click");
            Browser.Focus += () => log.Add("focus");
            Browser.ViewerError += (ref int errNo, ref string errDesc) => log.Add("error " + errNo);
            control.UserRightClick();
            control.UserFocus();
            control.UserClick();
            string missing = Path.Combine(Path.GetTempPath(), "no such page.html");
            Browser.OpenURL(ref missing);
            // The missing file makes OpenURL raise ViewerError 53 instead of loading, so "error
            // 53" comes last, after the three user actions.
            Assert.Equal(new[] { "right click", "focus", "click", "error 53" }, log);
        }

        [Fact]
        public void CustomMenuEntriesArePickedChangedAndRemoved()
        {
            AddMenu("copy");
            AddMenu("print");
            Browser.CustomMenuBeforeClick += () => log.Add("before");
            Browser.CustomMenuClick += (ref string Name, ref short Index, ref bool Checked, ref bool Enabled) => log.Add(Name + " " + Index + " " + Checked + " " + Enabled);
            control.UserPickMenu("print");
            string print = "print";
            bool isChecked = true, enabled = false, visible = true;
            Browser.MenuChange(ref print, ref isChecked, ref enabled, ref visible);
            control.UserPickMenu("print");
            // Trace: print was added second, so its index is 1, and it starts unchecked and
            // enabled, giving "print 1 False True". MenuChange then sets Checked true and Enabled
            // false, so the second pick logs "print 1 True False".
            Assert.Equal(new[] { "before", "print 1 False True", "before", "print 1 True False" }, log);
            Assert.True(Browser.MenuRemove(ref print));
            Assert.False(Browser.MenuRemove(ref print));
        }

        [Fact]
        public void CopyingPutsTheBodyOnTheClipboardAsHtml()
        {
            Open("<html><body><p>copied</p></body></html>");
            Browser.ClipboardCopyBeforeBegin += () => log.Add("begin");
            Browser.ClipboardCopyCompleted += (ref br_Format Clip_Format) => log.Add("completed " + Clip_Format);
            control.UserCopy();
            Assert.Equal(new[] { "begin", "completed BR_FORMAT_HTML" }, log);
            // The body pattern captures only what lies between the body tags, so the clipboard
            // holds "<p>copied</p>" without html or body.
            Assert.Equal("<p>copied</p>", Browser.GetClipboardHTML());
        }

        [Fact]
        public void PrintingShowsTheDialogUnlessToldNotTo()
        {
            StringWriter printer = new StringWriter();
            control.Printer = printer;
            string page = Open("<p>printed</p>");
            bool dontShowDialog = false;
            Browser.printDocument(ref dontShowDialog);
            dontShowDialog = true;
            Browser.printDocument(ref dontShowDialog);
            Browser.printPreviewDocument();
            Browser.pageSetupDocument();
            // Four WriteLine calls give four lines; the final empty string is what follows the
            // newline that ends the last line.
            Assert.Equal(new[] { "print " + page + " after the print dialog", "print " + page + " without the print dialog", "print preview of " + page, "page setup for " + page, "" },
                printer.ToString().Split('\n'));
        }

        [Fact]
        public void PageContentIsReadAndSetThroughBothInterfaces()
        {
            Open("<html><body class=\"x\">old</body></html>");
            dalnorenBrowser___v0 v0 = control;
            dalnorenBrowser___v1 v1 = control;
            Assert.Equal("old", v0.bodyHTML);
            // Setting bodyHTML replaces only the text between the tags, so the body tag keeps its
            // class attribute. CSSText set through v1 reads back through v0 because one property
            // serves both interfaces.
            v1.bodyHTML = "new";
            v1.CSSText = "p { color: red; }";
            Assert.Equal("<html><body class=\"x\">new</body></html>", v0.allHTML);
            Assert.Equal("p { color: red; }", v0.CSSText);
        }

        [Fact]
        public void EveryLicenceKeyIsRefused()
        {
            Browser.ViewerError += (ref int errNo, ref string errDesc) => log.Add(errDesc);
            string key = "A-KEY-OF-MY-OWN";
            Browser.setLicenceKey(ref key);
            Assert.Equal(new[] { "Licence key refused" }, log);
        }

        [Fact]
        public void ByRefArgumentsThatAHandlerChangesGoBackToTheControl()
        {
            AddMenu("copy");
            // The handlers run in the order added, and the second sees the value the first wrote
            // back. Checked flips from false to true, then Enabled becomes !true, which is false,
            // and UserPickMenu stores both.
            Browser.CustomMenuClick += (ref string Name, ref short Index, ref bool Checked, ref bool Enabled) => Checked = !Checked;
            Browser.CustomMenuClick += (ref string Name, ref short Index, ref bool Checked, ref bool Enabled) => Enabled = !Checked;
            control.UserPickMenu("copy");
            Assert.True(control.FindMenu("copy").Checked);
            Assert.False(control.FindMenu("copy").Enabled);
        }

        [Fact]
        public void EachAddIsItsOwnSinkAndARemoveTakesOnlyTheFirstMatch()
        {
            __dalnorenBrowser_FocusEventHandler twice = () => log.Add("twice");
            // Adding the same delegate twice gives two deliveries, and one removal takes away only
            // one. The second UserFocus therefore logs once, and the click handler is untouched.
            Browser.Focus += twice;
            Browser.Focus += twice;
            Browser.HTMLClick += () => log.Add("click");
            control.UserFocus();
            Browser.Focus -= twice;
            control.UserFocus();
            control.UserClick();
            Assert.Equal(new[] { "twice", "twice", "twice", "click" }, log);
        }

        [Fact]
        public void RemovingAHandlerNeverAddedChangesNothing()
        {
            __dalnorenBrowser_HTMLClickEventHandler never = () => log.Add("never");
            Browser.HTMLClick -= never;
            Browser.HTMLClick += () => log.Add("click");
            Browser.HTMLClick -= never;
            // This lambda is a new delegate that matches no handler, so the removal finds nothing
            // on an event that has none.
            Browser.HTMLRightClick -= () => log.Add("right click");
            control.UserClick();
            Assert.Equal(new[] { "click" }, log);
        }
    }
}

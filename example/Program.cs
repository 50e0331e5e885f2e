namespace example
{
    using galbeTix;
    using System;

    /// <summary>
    /// Uses the library as a program would, with the stand-in control where a program would write
    /// new dalnorenBrowser(). Usage: example PAGE.html
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            dalnorenBrowserStandIn control = new dalnorenBrowserStandIn();
            dalnorenBrowser browser = control;

            browser.HTMLClick += () => Console.WriteLine("HTMLClick");
            browser.HTMLRightClick += () => Console.WriteLine("HTMLRightClick");
            browser.Focus += () => Console.WriteLine("Focus");
            browser.CustomMenuBeforeClick += () => Console.WriteLine("CustomMenuBeforeClick");
            // Checked is written back through ref, and UserPickMenu stores it on the entry, so
            // "copy", added unchecked, reads True afterwards.
            browser.CustomMenuClick += (ref string Name, ref short Index, ref bool Checked, ref bool Enabled) =>
            {
                Console.WriteLine("CustomMenuClick {0} at {1}: checked {2}, enabled {3}; flipping checked", Name, Index, Checked, Enabled);
                Checked = !Checked;
            };
            browser.ClipboardCopyBeforeBegin += () => Console.WriteLine("ClipboardCopyBeforeBegin");
            browser.ClipboardCopyCompleted += (ref br_Format Clip_Format) => Console.WriteLine("ClipboardCopyCompleted " + Clip_Format);
            browser.ViewerError += (ref int errNo, ref string errDesc) => Console.WriteLine("ViewerError {0}: {1}", errNo, errDesc);
            Console.WriteLine("subscribed a handler to each event");

            string page = args.Length > 0 ? args[0] : "PAGE.html";
            browser.OpenURL(ref page);
            Console.WriteLine("opened " + page);

            ((dalnorenBrowser___v1) browser).CSSText = "body { color: navy; }";
            Console.WriteLine("CSSText: " + ((dalnorenBrowser___v1) browser).CSSText);
            Console.WriteLine("bodyHTML: " + ((dalnorenBrowser___v0) browser).bodyHTML.Trim());

            control.UserClick();
            control.UserRightClick();
            control.UserFocus();

            string copy = "copy", copyText = "Copy as HTML", print = "print", printText = "Print...";
            bool enabled = true, isChecked = false, visible = true;
            browser.MenuAdd(ref copy, ref copyText, ref enabled, ref isChecked, ref visible);
            browser.MenuAdd(ref print, ref printText, ref enabled, ref isChecked, ref visible);
            Console.WriteLine("added menu entries " + copy + " and " + print);

            control.UserPickMenu(copy);
            Console.WriteLine("entry " + copy + " is now checked: " + control.FindMenu(copy).Checked);

            // Only enabled changes here: isChecked is still false and visible still true, so
            // MenuChange leaves print unchecked, disabled and visible.
            enabled = false;
            browser.MenuChange(ref print, ref isChecked, ref enabled, ref visible);
            Console.WriteLine("entry " + print + " is now enabled: " + control.FindMenu(print).Enabled);
            // The first removal gives True. The second gives False, because FindMenu then returns
            // null and List.Remove(null) finds nothing.
            Console.WriteLine("removed " + print + ": " + browser.MenuRemove(ref print));
            Console.WriteLine("removed " + print + " again: " + browser.MenuRemove(ref print));

            control.UserCopy();
            Console.WriteLine("clipboard: " + browser.GetClipboardHTML().Trim());

            bool dontShowDialog = false;
            browser.printDocument(ref dontShowDialog);
            dontShowDialog = true;
            browser.printDocument(ref dontShowDialog);
            browser.printPreviewDocument();
            browser.pageSetupDocument();

            string key = "A-KEY-OF-MY-OWN";
            browser.setLicenceKey(ref key);
        }
    }
}

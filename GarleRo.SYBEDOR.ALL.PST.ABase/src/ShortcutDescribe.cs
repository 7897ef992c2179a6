/*
 * Describes one shortcut entry, with an identifier string, display text, tooltip, image and a top
 * or bottom placement. Code can trigger it: PerformClick raises Click with event args that carry
 * the entry itself.
 */
using System;
using System.Drawing;

namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public class ShortcutDescribe
    {
        public delegate void ClickEventHandler(object sender, ClickEventArgs e);
        public class ClickEventArgs : EventArgs
        {
            public ClickEventArgs(ShortcutDescribe shortcutDescribe)
            {
                ShortcutDescribe = shortcutDescribe;
            }
            public ShortcutDescribe ShortcutDescribe { get; private set; }
        }

        public string ZGuid { get; set; }

        public string ShowText { get; set; }
        public string ToolTipText { get; set; }

        public enum FlowLocation
        {
            Top, Bottom
        }
        public FlowLocation FlowLoca { get; set; }

        public Image ShowImage { get; set; }

        public void PerformClick()
        {
            this.OnClick(new ShortcutDescribe.ClickEventArgs(this));
        }

        public event ClickEventHandler Click;
        /// <summary>
        /// With no handlers attached, PerformClick does nothing.
        /// </summary>
        protected virtual void OnClick(ClickEventArgs e)
        {
            if (Click != null) Click(this, e);
        }


    }
}

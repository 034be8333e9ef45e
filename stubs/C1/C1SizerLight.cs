// Stand-in for C1.Win.C1Sizer.C1SizerLight, written from this project's calls only (no registry
// serves the original): keeps a form's controls in proportion when the form is resized.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
    public class C1SizerLight : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, Rectangle> bounds = new Dictionary<Control, Rectangle>();
        private Size original;
        private bool resizing;

        public C1SizerLight(IContainer container) { container.Add(this); }
        /// <summary>
        /// ResizeFonts is stored but never read here, so fonts keep their size. In the C1 library,
        /// a true value also scales fonts along with the form.
        /// </summary>
        public bool ResizeFonts { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>From the form's first showing on, its controls keep their share of the client area.</summary>
        public void SetAutoResize(Form form, bool autoResize)
        {
            if (!autoResize)
                return;
            form.Load += delegate
            {
                original = form.ClientSize;
                bounds.Clear();
                Remember(form);
            };
            form.Resize += delegate { Scale(form); };
        }

        private void Remember(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                bounds[control] = control.Bounds;
                Remember(control);
            }
        }

        private void Scale(Form form)
        {
            if (resizing || original.Width == 0 || original.Height == 0 || form.WindowState == FormWindowState.Minimized)
                return;
            resizing = true;
            try
            {
                float x = (float)form.ClientSize.Width / original.Width;
                float y = (float)form.ClientSize.Height / original.Height;
                form.SuspendLayout();
                foreach (KeyValuePair<Control, Rectangle> pair in bounds)
                {
                    if (pair.Key.IsDisposed || pair.Key.Dock != DockStyle.None)
                        continue;
                    Rectangle r = pair.Value;
                    pair.Key.Bounds = new Rectangle((int)(r.X * x), (int)(r.Y * y), (int)(r.Width * x), (int)(r.Height * y));
                }
                form.ResumeLayout();
            }
            finally
            {
                resizing = false;
            }
        }
    }
}

// Stand-in for GrapeCity ActiveReports, which is not served here: only the members that rpt02N uses,
// and no renderer. Run() raises the report's events and, after each Format of the detail section,
// adds a page that records each visible control's name, text and colours.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    public class SectionReport : IDisposable
    {
        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        public class FetchEventArgs : EventArgs
        {
            public bool EOF { get; set; }
        }

        public event EventHandler ReportStart;
        public event EventHandler DataInitialize;
        public event FetchEventHandler FetchData;
        public event EventHandler ReportEnd;

        public SectionDocument Document { get; } = new SectionDocument();
        public PageSettings PageSettings { get; } = new PageSettings();
        public List<Detail> Sections { get; } = new List<Detail>();

        public void Run()
        {
            ReportStart?.Invoke(this, EventArgs.Empty);
            DataInitialize?.Invoke(this, EventArgs.Empty);
            var args = new FetchEventArgs();
            while (FetchData != null)
            {
                args.EOF = true;
                FetchData(this, args);
                if (args.EOF) break;
                foreach (Detail section in Sections)
                {
                    section.OnFormat();
                    var page = new Page();
                    foreach (ARControl control in section.Controls)
                    {
                        if (control.Visible)
                            page.Controls.Add(new PrintedControl { Name = control.Name, Text = control.Text, BackColor = control.BackColor, ForeColor = control.ForeColor });
                    }
                    Document.Pages.Add(page);
                }
            }
            ReportEnd?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class PageSettings
    {
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public Document.Section.PageOrientation Orientation { get; set; }
    }
}

namespace GrapeCity.ActiveReports.Document
{
    public class SectionDocument
    {
        public Printer Printer { get; } = new Printer();
        public List<Page> Pages { get; } = new List<Page>();
    }

    public class Printer
    {
        public string PrinterName { get; set; }
    }

    public class Page
    {
        public List<PrintedControl> Controls { get; } = new List<PrintedControl>();
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    public enum PageOrientation { Default, Portrait, Landscape }
}

namespace GrapeCity.ActiveReports.Controls
{
    /// <summary>What a page holds of one control as it was printed.</summary>
    public class PrintedControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
}

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public class Detail
    {
        public string Name { get; set; }
        public ControlCollection Controls { get; } = new ControlCollection();
        public event EventHandler Format;

        internal void OnFormat()
        {
            Format?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ControlCollection : Collection<ARControl>
    {
        public void AddRange(ARControl[] controls)
        {
            foreach (ARControl control in controls) Add(control);
        }

        protected override void InsertItem(int index, ARControl item)
        {
            item.Parent = this;
            base.InsertItem(index, item);
        }
    }

    public abstract class ARControl
    {
        internal ControlCollection Parent;
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; } = Color.Transparent;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }

        public void SendToBack()
        {
            Parent.Remove(this);
            Parent.Insert(0, this);
        }

        public void BringToFront()
        {
            Parent.Remove(this);
            Parent.Add(this);
        }
    }

    public class Label : ARControl { }

    public class TextBox : ARControl
    {
        public object Value
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    public class Shape : ARControl { }

    public class Picture : ARControl { }
}

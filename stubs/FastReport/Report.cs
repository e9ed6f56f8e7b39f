// Stand-in for FastReport (not served): loads a plain-XML .frx template (Report > ReportPage >
// TextObject), fills "[Parameter]" and "[Source.Field]" (first row of a registered source) into
// the texts, shows the visible pages in a modal preview, and saves edited texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FastReport
{
    public class Report : IDisposable
    {
        private XDocument _doc;
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private readonly Dictionary<string, IEnumerable> _data = new Dictionary<string, IEnumerable>();

        /// <summary>Nothing is embedded by this stand-in; kept for the callers.</summary>
        public bool StoreInResources { get; set; }

        public List<ReportPage> Pages { get; } = new List<ReportPage>();

        public void Load(string fileName)
        {
            // A stream, so that MONO_IOMAP applies to the program's backslash paths.
            using (var stream = File.OpenRead(fileName))
                _doc = XDocument.Load(stream);
            Pages.Clear();
            Pages.AddRange(_doc.Root.Elements("ReportPage").Select(p => new ReportPage(p)));
        }

        public void Save(string fileName)
        {
            using (var stream = File.Create(fileName))
                _doc.Save(stream);
        }

        public void SetParameterValue(string name, object value)
        {
            _parameters[name] = value;
        }

        public void RegisterData(IEnumerable data, string name)
        {
            _data[name] = data;
        }

        /// <summary>Modal preview of the visible pages.</summary>
        public void Show()
        {
            var pages = Pages.Where(p => p.Visible).ToList();
            using (var form = new Form())
            {
                form.Text = "Preview";
                form.ShowIcon = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Size = new Size(Math.Min(pages.Select(p => p.Width).DefaultIfEmpty(600).Max() + 80, 1200), 700);
                var box = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
                foreach (var page in pages)
                {
                    var sheet = new Panel { Size = new Size(page.Width, page.Height), BackColor = Color.White, Margin = new Padding(20) };
                    sheet.Paint += (s, e) => Draw(e.Graphics, page);
                    box.Controls.Add(sheet);
                }
                var tools = new ToolStrip();
                tools.Items.Add("Close", null, (s, e) => form.Close());
                form.Controls.Add(box);
                form.Controls.Add(tools);
                // The preview stands in for the report view of the form that shows it (the last
                // form opened), so the keys it does not use go on to that form.
                var host = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                form.KeyPreview = true;
                form.KeyDown += (s, e) => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(host, new object[] { e });
                form.ShowDialog(host);
            }
        }

        public void Dispose()
        {
            // Only the parameters and registered data are dropped, and the loaded template and
            // pages stay usable, unlike FastReport's Dispose, which disposes the report's objects.
            _parameters.Clear();
            _data.Clear();
        }

        private void Draw(Graphics g, ReportPage page)
        {
            foreach (var text in page.Objects)
            {
                var rect = new RectangleF(text.Left + 3, text.Top, text.Width - 6, text.Height);
                using (var font = text.CreateFont())
                using (var format = new StringFormat())
                {
                    format.Alignment = text.HorzAlign == "Center" ? StringAlignment.Center : text.HorzAlign == "Right" ? StringAlignment.Far : StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    if (page.RightToLeft) format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                    g.DrawString(Fill(text), font, Brushes.Black, rect, format);
                }
                if (text.Border) g.DrawRectangle(Pens.Black, text.Left, text.Top, text.Width, text.Height);
            }
        }

        /// <summary>The text with each known "[...]" replaced; unknown names stay as written.</summary>
        private string Fill(TextObject text)
        {
            return Regex.Replace(text.Text ?? "", @"\[([^\[\]]+)\]", m => Value(m.Groups[1].Value.Trim(), text.Format) ?? m.Value);
        }

        private string Value(string name, string format)
        {
            object value;
            var dot = name.IndexOf('.');
            if (_parameters.TryGetValue(name, out value))
            {
            }
            else if (dot > 0 && _data.TryGetValue(name.Substring(0, dot), out var rows))
            {
                // Only the first row is read, whereas FastReport prints a data band once for each
                // row of its source.
                var row = rows?.Cast<object>().FirstOrDefault();
                if (row == null) return "";
                var property = row.GetType().GetProperty(name.Substring(dot + 1));
                if (property == null) return null;
                value = property.GetValue(row);
            }
            else return null;
            // The Format attribute is applied as a .NET format string, whereas FastReport's .frx
            // names a format kind such as Number or Currency and keeps its settings in Format.*
            // attributes.
            return value is IFormattable f && !string.IsNullOrEmpty(format) ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value);
        }
    }

    public class ReportPage
    {
        internal ReportPage(XElement element)
        {
            Name = (string)element.Attribute("Name");
            Visible = (string)element.Attribute("Visible") != "false";
            Width = (int?)element.Attribute("Width") ?? 794;
            Height = (int?)element.Attribute("Height") ?? 1123;
            RightToLeft = (string)element.Attribute("RightToLeft") == "true";
            // Only TextObjects placed directly under the page are read, whereas FastReport's .frx
            // keeps them inside bands such as ReportTitleBand or DataBand, which are skipped here.
            Objects = element.Elements("TextObject").Select(t => new TextObject(t, Name)).ToList();
        }

        public string Name { get; }
        public bool Visible { get; set; }
        public List<TextObject> Objects { get; }
        internal int Width { get; }
        internal int Height { get; }
        internal bool RightToLeft { get; }
    }

    /// <summary>A text box of a page; the properties read and write the template's XML.</summary>
    public class TextObject
    {
        private readonly XElement _e;

        internal TextObject(XElement element, string page)
        {
            _e = element;
            Page = page;
        }

        public string Page { get; }
        public string Name => (string)_e.Attribute("Name");
        public float Left { get => Number("Left"); set => SetNumber("Left", value); }
        public float Top { get => Number("Top"); set => SetNumber("Top", value); }
        public float Width { get => Number("Width"); set => SetNumber("Width", value); }
        public float Height { get => Number("Height"); set => SetNumber("Height", value); }
        public string Text { get => (string)_e.Attribute("Text"); set => _e.SetAttributeValue("Text", value); }

        internal string Format => (string)_e.Attribute("Format");
        internal string HorzAlign => (string)_e.Attribute("HorzAlign");
        internal bool Border => (string)_e.Attribute("Border.Lines") == "All";

        /// <summary>Font="Family, 10pt, style=Bold, Italic" as FastReport writes it.</summary>
        internal Font CreateFont()
        {
            // A TextObject with no Font attribute is drawn in Tahoma 11pt here, while FastReport's
            // default text font is Arial 10pt.
            var font = (string)_e.Attribute("Font") ?? "Tahoma, 11pt";
            var parts = font.Split(',');
            float size;
            if (parts.Length < 2 || !float.TryParse(parts[1].Replace("pt", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out size)) size = 11;
            var style = (font.Contains("Bold") ? FontStyle.Bold : 0) | (font.Contains("Italic") ? FontStyle.Italic : 0) | (font.Contains("Underline") ? FontStyle.Underline : 0);
            return new Font(parts[0].Trim(), size, style);
        }

        private float Number(string name)
        {
            float value;
            return float.TryParse((string)_e.Attribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private void SetNumber(string name, float value)
        {
            _e.SetAttributeValue(name, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}

// Stand-in for Syncfusion's WinForms editors and forms (not served): each is the nearest plain
// Windows Forms control, with the look-only properties the designer files set kept as plain values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Controls
{
    public class SfForm : Form
    {
        public SfForm()
        {
            // Mono's Form finalizer lays out controls on the finalizer thread and ends the process;
            // a form shown and never disposed has given back its window when it closed.
            GC.SuppressFinalize(this);
        }
    }
}

namespace Syncfusion.Windows.Forms
{
    public class ButtonAdv : Button
    {
        public Size BeforeTouchSize { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public class CheckBoxAdv : CheckBox, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        public Size ImageCheckBoxSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadioButtonAdv : RadioButton, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        public Size ImageCheckBoxSize { get; set; }
        public Color MetroColor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ComboBoxAdv : ComboBox, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextBoxExt : TextBox, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class AutoLabel : Label
    {
        public AutoLabel()
        {
            AutoSize = true;
        }
    }

    public class ContextMenuStripEx : ContextMenuStrip
    {
        public enum ContextMenuStyle
        {
            Default
        }

        /// <summary>
        /// MetroColor, Style and ThemeName are only stored and do not change how the menu draws,
        /// unlike Syncfusion, where they set its colours and theme.
        /// </summary>
        public Color MetroColor { get; set; }
        public ContextMenuStyle Style { get; set; }
        public string ThemeName { get; set; }
    }

    public enum ButtonTypes
    {
        Normal,
        OpenFile
    }

    /// <summary>
    /// A text box with buttons on its right: TextBox fills what the buttons leave.
    /// </summary>
    public class ButtonEdit : UserControl, ISupportInitialize
    {
        private TextBoxExt textBox;

        public ButtonEdit()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
        }

        public Size BeforeTouchSize { get; set; }
        public System.Collections.Generic.List<ButtonEditChildButton> Buttons { get; } = new System.Collections.Generic.List<ButtonEditChildButton>();

        public TextBoxExt TextBox
        {
            get => textBox;
            set
            {
                textBox = value;
                if (value != null && !Controls.Contains(value)) Controls.Add(value);
                PerformLayout();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var right = ClientSize.Width;
            foreach (var button in Buttons)
            {
                if (!button.Visible) continue;
                var width = button.PreferredWidth > 0 ? button.PreferredWidth : button.Width;
                right -= width;
                button.SetBounds(right, 0, width, ClientSize.Height);
            }
            if (textBox != null)
                textBox.SetBounds(2, Math.Max(0, (ClientSize.Height - textBox.Height) / 2), Math.Max(0, right - 4), textBox.Height);
        }
    }

    public class ButtonEditChildButton : Button
    {
        private ButtonTypes buttonType;

        public Size BeforeTouchSize { get; set; }
        public int PreferredWidth { get; set; }
        public string ThemeName { get; set; }

        public ButtonTypes ButtonType
        {
            get => buttonType;
            set
            {
                buttonType = value;
                if (value == ButtonTypes.OpenFile && string.IsNullOrEmpty(Text)) Text = "...";
            }
        }
    }
}

namespace Syncfusion.WinForms.Input.Enums
{
    public enum DateTimeEditingMode
    {
        Default,
        Mask
    }

    public enum DateTimePattern
    {
        ShortDate,
        YearMonth
    }
}

namespace Syncfusion.WinForms.Input
{
    using Syncfusion.WinForms.Input.Enums;

    /// <summary>
    /// A DateTimePicker whose Value may be null (shown blank) and whose pattern is a short date or
    /// a month and year.
    /// </summary>
    public class SfDateTimeEdit : DateTimePicker
    {
        private bool isNull;
        private DateTimePattern pattern;

        public SfDateTimeEdit()
        {
            ApplyPattern();
        }

        public new DateTime? Value
        {
            get => isNull ? (DateTime?)null : base.Value;
            set
            {
                isNull = value == null;
                if (value != null) base.Value = value.Value;
                ApplyPattern();
            }
        }

        public DateTimePattern DateTimePattern
        {
            get => pattern;
            set
            {
                pattern = value;
                ApplyPattern();
            }
        }

        /// <summary>
        /// The editing mode and ShowDropDown are only stored: the picker always edits as
        /// DateTimePicker does and always shows its drop-down button, unlike Syncfusion, where Mask
        /// mode changes editing and ShowDropDown false hides the button.
        /// </summary>
        public DateTimeEditingMode DateTimeEditingMode { get; set; }
        public bool ShowDropDown { get; set; } = true;
        public bool AllowValueChangeOnMouseWheel { get; set; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (isNull)
            {
                isNull = false;
                ApplyPattern();
            }
            base.OnValueChanged(eventargs);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!AllowValueChangeOnMouseWheel || e.Delta == 0) return;
            var step = e.Delta > 0 ? 1 : -1;
            var date = pattern == DateTimePattern.YearMonth ? base.Value.AddMonths(step) : base.Value.AddDays(step);
            if (date >= MinDate && date <= MaxDate) base.Value = date;
        }

        private void ApplyPattern()
        {
            var info = CultureInfo.CurrentCulture.DateTimeFormat;
            Format = DateTimePickerFormat.Custom;
            CustomFormat = isNull ? " " : pattern == DateTimePattern.YearMonth ? info.YearMonthPattern : info.ShortDatePattern;
        }
    }
}

// Stand-in for Syncfusion's theming (not served): SkinManager colours the stand-in controls of a
// form with one of five fixed palettes; the theme "assemblies" are marker types in this assembly.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Input;

namespace Syncfusion.WinForms.Themes
{
    public class Office2016Theme
    {
    }

    public class Office2019Theme
    {
    }
}

namespace Syncfusion.WinForms.Controls
{
    public static class SfSkinManager
    {
        /// <summary>
        /// Empty in this stub, so nothing is loaded or registered, whereas Syncfusion's
        /// SfSkinManager.LoadAssembly loads the given theme assembly so that its themes can be
        /// applied.
        /// </summary>
        public static void LoadAssembly(Assembly assembly)
        {
        }
    }
}

namespace Syncfusion.Windows.Forms
{
    public static class SkinManager
    {
        // Per theme: surface, text, button, button text, header, header text (RGB).
        private static readonly Dictionary<string, int[]> Palettes = new Dictionary<string, int[]>
        {
            { "Office2016Colorful", new[] { 0xFFFFFF, 0x262626, 0x2B579A, 0xFFFFFF, 0xD5E1F2, 0x1E3F73 } },
            { "Office2016White", new[] { 0xFFFFFF, 0x444444, 0xF0F0F0, 0x262626, 0xE6E6E6, 0x444444 } },
            { "Office2016Black", new[] { 0x363636, 0xF0F0F0, 0x262626, 0xFFFFFF, 0x262626, 0xF0F0F0 } },
            { "Office2016DarkGray", new[] { 0xD4D4D4, 0x262626, 0x666666, 0xFFFFFF, 0xB2B2B2, 0x262626 } },
            { "Office2019Colorful", new[] { 0xFFFFFF, 0x262626, 0x0078D4, 0xFFFFFF, 0xDEECF9, 0x005A9E } }
        };

        /// <summary>
        /// Colours control and every stand-in control inside it; an unknown name changes nothing.
        /// </summary>
        public static void SetVisualStyle(Control control, string visualTheme)
        {
            // Only the five palette names take effect here, and only on the control types listed
            // in Apply, while Syncfusion's SkinManager styles its own controls with its own theme
            // resources.
            if (control == null || visualTheme == null || !Palettes.TryGetValue(visualTheme, out var p)) return;
            var colors = new Color[p.Length];
            for (var i = 0; i < p.Length; i++) colors[i] = Color.FromArgb(255, Color.FromArgb(p[i]));
            Apply(control, colors);
        }

        private static void Apply(Control control, Color[] c)
        {
            switch (control)
            {
                case ButtonAdv _:
                case ButtonEditChildButton _:
                    var button = (Button)control;
                    button.UseVisualStyleBackColor = false;
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderColor = c[4];
                    button.BackColor = c[2];
                    button.ForeColor = c[3];
                    break;
                case CheckBoxAdv _:
                case RadioButtonAdv _:
                case AutoLabel _:
                case TextBoxExt _:
                case ComboBoxAdv _:
                case ButtonEdit _:
                case SfDateTimeEdit _:
                    control.BackColor = c[0];
                    control.ForeColor = c[1];
                    break;
                case GridGroupingControl grid:
                    grid.ApplyTheme(c[4], c[5], c[2], c[3]);
                    break;
            }
            foreach (Control child in control.Controls) Apply(child, c);
        }
    }
}

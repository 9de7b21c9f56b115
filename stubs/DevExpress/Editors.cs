// Stands in for DevExpress WinForms editors (XtraEditors), appearances and skins, built on Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric }

    public class BaseOptions
    {
        internal Action Changed;
        protected void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(); }
    }

    public class TextOptions : BaseOptions
    {
        WordWrap wrap; HorzAlignment h; VertAlignment v;
        public WordWrap WordWrap { get => wrap; set => Set(ref wrap, value); }
        public HorzAlignment HAlignment { get => h; set => Set(ref h, value); }
        public VertAlignment VAlignment { get => v; set => Set(ref v, value); }
    }

    public class AppearanceOptions { public bool UseFont { get; set; } public bool UseTextOptions { get; set; } }

    public class AppearanceObject : BaseOptions
    {
        Font font; int delta;
        public AppearanceObject() { TextOptions.Changed = () => Changed?.Invoke(); }
        public Font Font { get => font; set => Set(ref font, value); }
        public int FontSizeDelta { get => delta; set => Set(ref delta, value); }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        internal Font FontFor(Font b) => font ?? (delta == 0 ? b : new Font(b.FontFamily, b.Size + delta, b.Style));
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }
}

namespace DevExpress.Skins
{
    /// <summary>
    /// Does nothing in this stub, unlike DevExpress, where it turns on skinned form title bars and
    /// borders.
    /// </summary>
    public static class SkinManager { public static void EnableFormSkins() { } }
}

namespace DevExpress.UserSkins
{
    /// <summary>
    /// Does nothing in this stub, unlike DevExpress, where it registers the bonus skin set.
    /// </summary>
    public static class BonusSkins { public static void Register() { } }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, Simple, Office2003 }
    public enum ButtonPredefines { Combo }
    public enum FilterButtonShowMode { Default, Button, SmartTag }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        internal Control Owner;
        bool autoHeight = true; BorderStyles border;
        public RepositoryItemTextEdit() { Appearance.Changed = Apply; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get => autoHeight; set { autoHeight = value; Apply(); } }
        public BorderStyles BorderStyle { get => border; set { border = value; Apply(); } }
        public void BeginInit() { }
        public void EndInit() { Apply(); }

        void Apply()
        {
            if (Appearance.Font != null) Owner.Font = Appearance.Font;
            if (!(Owner is TextBox t)) return;
            t.AutoSize = autoHeight;
            if (border == BorderStyles.Simple) t.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            HorzAlignment h = Appearance.TextOptions.HAlignment;
            if (h != HorzAlignment.Default) t.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        /// <summary>
        /// Buttons added here are stored but never drawn, unlike DevExpress, which shows them in
        /// the editor.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object source; string value, display, nullText = "";
        /// <summary>
        /// Only a DataTable fills the list here; any other source leaves just the NullText line,
        /// unlike DevExpress, which also binds lists and other data sources.
        /// </summary>
        public object DataSource { get => source; set { source = value; Fill(); } }
        public string ValueMember { get => value; set { this.value = value; Fill(); } }
        public string DisplayMember { get => display; set { display = value; Fill(); } }
        public string NullText { get => nullText; set { nullText = value; Fill(); } }
        void Fill() { ((LookUpEdit)Owner).Fill(); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, Glow }
    public enum ImageLocation { Default, MiddleLeft, MiddleRight }

    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form f) { form = f; }
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
        /// <summary>
        /// Stored but never drawn here, unlike DevExpress, where Glow gives the form a glowing
        /// border.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }

        // Mono's Application.Exit raises FormClosing again on a form that is already closing, so a
        // FormClosing handler that calls it would recurse; .NET guards this, and so does this form.
        bool kapaniyor;
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (kapaniyor) return;
            kapaniyor = true;
            try { base.OnFormClosing(e); }
            finally { kapaniyor = false; }
        }
    }

    public class ButtonImageOptions
    {
        readonly Button button; ImageLocation location;
        internal ButtonImageOptions(Button b) { button = b; }
        public Image Image { get => button.Image; set => button.Image = value; }
        public ImageLocation Location
        {
            get => location;
            set
            {
                location = value;
                button.ImageAlign = value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                button.TextImageRelation = value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new ButtonImageOptions(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Appearance.Changed = () => Font = Appearance.Font ?? Font;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ButtonImageOptions ImageOptions { get; }
        public BorderStyles ButtonStyle { get; set; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        internal TextEdit(RepositoryItemTextEdit p) { Properties = p; p.Owner = this; }
        public RepositoryItemTextEdit Properties { get; }
        /// <summary>
        /// Returns the text as a string whatever was assigned, unlike DevExpress, which keeps the
        /// assigned object.
        /// </summary>
        public virtual object EditValue { get => Text; set => Text = Convert.ToString(value); }
    }

    /// <summary>
    /// A plain right-aligned text box that drops typed characters other than control keys, digits,
    /// '-', '.' and ','; DevExpress opens a pop-up calculator, which this stub lacks.
    /// </summary>
    public class CalcEdit : TextEdit
    {
        public CalcEdit() : base(new RepositoryItemButtonEdit()) { TextAlign = HorizontalAlignment.Right; }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public override object EditValue
        {
            get => decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d) ? (object)d : null;
            set => Text = value == null || value is DBNull ? "" : Convert.ToDecimal(value).ToString(CultureInfo.CurrentCulture);
        }
        public decimal Value { get => (decimal?)EditValue ?? 0m; set => EditValue = value; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && "-.,".IndexOf(e.KeyChar) < 0) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    // Item 0 is the NullText line (nothing chosen); item i > 0 is row i - 1 of the data source.
    public class LookUpEdit : ComboBox
    {
        readonly List<object> values = new List<object>();
        object last; bool filling;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit { Owner = this };
            Fill();
        }
        public RepositoryItemLookUpEdit Properties { get; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => SelectedIndex > 0 ? values[SelectedIndex] : null;
            set => SelectedIndex = value == null ? 0 : Math.Max(0, values.FindIndex(v => v != null && v.ToString() == value.ToString()));
        }

        internal void Fill()
        {
            object keep = EditValue;
            filling = true;
            Items.Clear(); values.Clear();
            Items.Add(Properties.NullText ?? ""); values.Add(null);
            if (Properties.DataSource is DataTable t)
                foreach (DataRow r in t.Rows)
                {
                    Items.Add(Convert.ToString(Cell(r, Properties.DisplayMember)));
                    values.Add(Cell(r, Properties.ValueMember));
                }
            EditValue = keep;
            filling = false;
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        static object Cell(DataRow r, string column) => column != null && r.Table.Columns.Contains(column) ? r[column] : null;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (filling || Equals(EditValue, last)) return;
            last = EditValue;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

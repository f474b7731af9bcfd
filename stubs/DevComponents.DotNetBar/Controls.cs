// Stand-in for the DevComponents DotNetBar controls used by the Service Configurator's form (a commercial
// WinForms suite that can't be had): Office2007Form, ButtonX, LabelX, TextBoxX, CheckBoxX, ComboBoxEx,
// ComboItem, GroupPanel, ProgressBarX, SuperTabControl/Panel/Item, SuperTooltip and their enums. Each is
// the nearest WinForms control; the suite's look (styles, colour schemes, corners) is kept as plain
// settings and drawn the WinForms way.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Supplies the DotNetBar types the configurator form's designer code uses, each derived from
    /// the nearest WinForms control so that code compiles and runs on plain WinForms. Look settings
    /// (ElementStyle members, colour schemes, chunk colours, corner and border enums) are stored
    /// and never read. SuperTabControl is the one type with working state: designer code fills Tabs
    /// and sets SelectedTabIndex, then EndInit rebuilds TabPages from each tab's AttachedControl
    /// and applies the stored index. After that, index changes raise SelectedTabChanged with the
    /// previous and new tab, but only while Tabs and TabPages have the same count.
    /// </summary>
    public enum eCornerType { Square, Rounded }
    public enum eStyleBorderType { Solid }
    public enum eButtonColor { Office2007WithBackground }
    public enum eDotNetBarStyle { Office2007, OfficeXP }
    public enum eStyleTextAlignment { Near, Center }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eTooltipColor { White }
    public enum eProgressItemType { Standard }

    /// <summary>Look settings of a control; WinForms draws the control its own way.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    public class Office2007Form : Form
    {
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class BaseItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
    }

    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
        public bool GlobalItem { get; set; }
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    /// <summary>A WinForms TabControl whose pages are the panels of its Tabs, shown in Tabs order.</summary>
    public class SuperTabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        private int selectedTabIndex;
        private SuperTabItem selectedTab;

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public List<SuperTabItem> Tabs { get; } = new List<SuperTabItem>();
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }

        public int SelectedTabIndex
        {
            get { return SelectedIndex; }
            set { selectedTabIndex = value; if (value < TabPages.Count) SelectedIndex = value; }
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            TabPages.Clear();
            foreach (SuperTabItem tab in Tabs)
            {
                // A tab whose AttachedControl is null or not a TabPage fails here;
                // SuperTabControlPanel derives from TabPage in this stub, so designer-made panels
                // pass.
                TabPage page = (TabPage)tab.AttachedControl;
                page.Text = tab.Text;
                TabPages.Add(page);
            }
            SelectedTabIndex = selectedTabIndex;
            selectedTab = SelectedIndex < 0 ? null : Tabs[SelectedIndex];
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (Tabs.Count != TabPages.Count || SelectedIndex < 0)
                return;
            SuperTabItem old = selectedTab;
            selectedTab = Tabs[SelectedIndex];
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, selectedTab));
        }
    }

    public class SuperTabControlPanel : TabPage
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTooltipInfo
    {
        /// <summary>
        /// Only the three texts are kept; both images and the colour are ignored, whereas the
        /// DotNetBar info keeps them for the tooltip it draws.
        /// </summary>
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
        }

        public string HeaderText { get; }
        public string FooterText { get; }
        public string BodyText { get; }
    }

    /// <summary>Shows a SuperTooltipInfo through a WinForms ToolTip: header as title, body as text.</summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public string LicenseKey { get; set; }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            // ToolTipTitle belongs to the single ToolTip, so every control shows the header set
            // last, unlike DotNetBar, which shows each control's own header; the footer text is
            // not shown at all.
            toolTip.ToolTipTitle = info.HeaderText;
            toolTip.SetToolTip(control, info.BodyText);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>A CheckBox; in RadioButton style it is exclusive among its radio-style siblings, the
    /// sibling being unchecked before this box raises its own CheckedChanged, and a click never unchecks it.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public object CheckValue { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set { checkBoxStyle = value; AutoCheck = value != eCheckBoxStyle.RadioButton; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    CheckBoxX box = sibling as CheckBoxX;
                    if (box != null && box != this && box.checkBoxStyle == eCheckBoxStyle.RadioButton)
                        box.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>A ComboBox; its items are drawn by WinForms (the owner-draw setting is kept, not applied).</summary>
    public class ComboBoxEx : ComboBox
    {
        public new DrawMode DrawMode { get; set; }
    }

    /// <summary>A GroupBox whose children sit below its title, as in the panel it stands in for.</summary>
    public class GroupPanel : GroupBox
    {
        public bool DrawTitleBox { get; set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Text.Length > 0)
                foreach (Control child in Controls)
                    child.Top += Font.Height;
        }
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Color ChunkColor { get; set; }
        public Color ChunkColor2 { get; set; }
        public int ChunkGradientAngle { get; set; }
        public new eDotNetBarStyle Style { get; set; }
        public eProgressItemType ProgressType { get; set; }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx; the combo shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

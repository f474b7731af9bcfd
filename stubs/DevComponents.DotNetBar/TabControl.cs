// Stand-in for the DevComponents DotNetBar tab control (a commercial WinForms suite that can't be had):
// a WinForms TabControl whose tabs are TabItems, each its own attached panel.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public TabControl()
        {
            Tabs = new TabsCollection(this);
        }

        public TabsCollection Tabs { get; }

        public Control TabStrip { get; } = new Control();

        public TabItem CreateTab(string text)
        {
            TabItem tab = new TabItem { Text = text };
            TabPages.Add(tab);
            return tab;
        }
    }

    public class TabItem : TabPage
    {
        public Control AttachedControl => this;
    }

    public class TabsCollection
    {
        private readonly TabControl owner;

        internal TabsCollection(TabControl owner)
        {
            this.owner = owner;
        }

        public TabItem this[int index] => (TabItem)owner.TabPages[index];

        public int Count => owner.TabPages.Count;

        public void RemoveAt(int index) => owner.TabPages.RemoveAt(index);
    }
}

namespace DevComponents.DotNetBar.Metro
{
    internal class MetroNamespace { }
}

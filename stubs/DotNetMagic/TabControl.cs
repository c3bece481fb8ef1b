// Stand-in for the DotNetMagic library (Crownwood.DotNetMagic.dll), which cannot be had here:
// a tab control on a plain strip of title buttons, with only the members FrmApplicationManager sets.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);

	public class TabPage : Panel
	{
		public Color InactiveBackColor, InactiveTextBackColor, InactiveTextColor;
		public Color SelectBackColor, SelectTextBackColor, SelectTextColor;
		public bool Selected;
		public string Title = "";
		public string ToolTip = "";
	}

	public class TabControl : Control
	{
		private const int TAB_HEIGHT = 25;
		private TabPageCollection m_pages;
		private FlowLayoutPanel m_strip = new FlowLayoutPanel();
		private ToolTip m_toolTip = new ToolTip();
		private int m_intSelected = -1;
		/// <summary>
		/// The stub ignores PositionTop and always docks the title strip at the top, whereas
		/// DotNetMagic's TabControl places its tabs below the pages when it is false.
		/// </summary>
		public bool PositionTop = true;

		public event SelectTabHandler SelectionChanged;

		public TabControl()
		{
			m_pages = new TabPageCollection(this);
			m_strip.Height = TAB_HEIGHT;
			m_strip.Dock = DockStyle.Top;
			Controls.Add(m_strip);
		}

		public TabPageCollection TabPages
		{
			get { return m_pages; }
		}

		public int SelectedIndex
		{
			get { return m_intSelected; }
			set
			{
				TabPage oldPage = SelectedTab;
				m_intSelected = value;
				showPages();
				if (oldPage != SelectedTab && SelectedTab != null && SelectionChanged != null)
					SelectionChanged(this, oldPage, SelectedTab);
			}
		}

		private TabPage SelectedTab
		{
			get { return m_intSelected >= 0 && m_intSelected < m_pages.Count ? m_pages[m_intSelected] : null; }
		}

		/// <summary>
		/// Shows the selected page only, and each page's title on its button.
		/// </summary>
		private void showPages()
		{
			for (int i = 0; i < m_pages.Count; i++)
			{
				m_pages[i].Selected = m_pages[i].Visible = (i == m_intSelected);
				m_strip.Controls[i].Text = m_pages[i].Title;
				m_strip.Controls[i].Font = new Font(Font, i == m_intSelected ? FontStyle.Bold : FontStyle.Regular);
				m_toolTip.SetToolTip(m_strip.Controls[i], m_pages[i].ToolTip);
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			showPages();
		}

		internal void AddPage(TabPage page)
		{
			Button btnTitle = new Button();
			btnTitle.AutoSize = true;
			btnTitle.Tag = page;
			btnTitle.Click += new EventHandler(title_Click);
			m_strip.Controls.Add(btnTitle);
			page.Location = new Point(0, TAB_HEIGHT);
			page.Size = new Size(Width, Math.Max(0, Height - TAB_HEIGHT));
			page.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(page);
			showPages();
		}

		private void title_Click(object sender, EventArgs e)
		{
			SelectedIndex = m_pages.IndexOf((TabPage)((Control)sender).Tag);
		}
	}

	public class TabPageCollection : CollectionBase
	{
		private TabControl m_owner;

		internal TabPageCollection(TabControl owner)
		{
			m_owner = owner;
		}

		public TabPage this[int index]
		{
			get { return (TabPage)List[index]; }
		}

		public int IndexOf(TabPage page)
		{
			return List.IndexOf(page);
		}

		public void AddRange(TabPage[] pages)
		{
			foreach (TabPage page in pages)
			{
				List.Add(page);
				m_owner.AddPage(page);
			}
		}
	}
}

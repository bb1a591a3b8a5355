// Stands in for AeroWizard's WizardControl (AeroWizard is not served here): shows one page at a
// time under a header with its title, with Back, Next/Finish and Cancel buttons. Only the members
// frmAddCameraWizard uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AeroWizard
{
	public class WizardControl : Control, ISupportInitialize
	{
		private readonly Stack<WizardPage> history = new Stack<WizardPage>();
		private readonly Panel content = new Panel { Dock = DockStyle.Fill };
		private readonly Label titleLabel = new Label { Dock = DockStyle.Top, Height = 20, ForeColor = Color.DimGray };
		private readonly Label headerLabel = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(FontFamily.GenericSansSerif, 12f), ForeColor = Color.Navy };
		private readonly Button backButton = new Button { Text = "< Back", AutoSize = true };
		private readonly Button nextButton = new Button { Text = "Next", AutoSize = true };
		private readonly Button cancelButton = new Button { Text = "Cancel", AutoSize = true };
		private string nextButtonText = "Next";
		private string finishButtonText = "Finish";
		private WizardPage selectedPage;

		public WizardControl()
		{
			Dock = DockStyle.Fill;
			Pages = new WizardPageCollection(this);

			var header = new Panel { Dock = DockStyle.Top, Height = 54, Padding = new Padding(8, 4, 8, 0) };
			header.Controls.Add(headerLabel);
			header.Controls.Add(titleLabel);
			var footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4), BackColor = SystemColors.Control };
			footer.Controls.Add(cancelButton);
			footer.Controls.Add(nextButton);
			footer.Controls.Add(backButton);
			Controls.Add(content);
			Controls.Add(header);
			Controls.Add(footer);

			backButton.Click += (s, e) => PreviousPage();
			nextButton.Click += (s, e) => NextPage();
			cancelButton.Click += (s, e) => Cancel();
		}

		public event EventHandler Finished;
		public event EventHandler SelectedPageChanged;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WizardPageCollection Pages { get; }

		public WizardPage SelectedPage => selectedPage;

		public string Title
		{
			get { return titleLabel.Text; }
			set { titleLabel.Text = value; }
		}

		public string NextButtonText
		{
			get { return nextButtonText; }
			set { nextButtonText = value; UpdateButtons(); }
		}

		public string FinishButtonText
		{
			get { return finishButtonText; }
			set { finishButtonText = value; UpdateButtons(); }
		}

		public string CancelButtonText
		{
			get { return cancelButton.Text; }
			set { cancelButton.Text = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Commits the shown page and moves on: to its NextPage, else to the following page. On the
		/// finish page (or the last one) it raises Finished and closes the form with OK.
		/// </summary>
		public void NextPage()
		{
			var page = selectedPage;
			if (page == null || !page.CommitPage())
				return;
			// A Commit handler may have moved the wizard already.
			if (page != selectedPage)
				return;

			var next = page.NextPage;
			if (next == null && !page.IsFinishPage)
			{
				var ix = Pages.IndexOf(page);
				next = ix + 1 < Pages.Count ? Pages[ix + 1] : null;
			}
			if (page.IsFinishPage || next == null)
			{
				Finished?.Invoke(this, EventArgs.Empty);
				var form = FindForm();
				if (form != null)
				{
					form.DialogResult = DialogResult.OK;
					form.Close();
				}
				return;
			}
			history.Push(page);
			ShowPage(next);
		}

		/// <summary>Goes back to the page shown before the current one.</summary>
		public void PreviousPage()
		{
			if (history.Count == 0)
				return;
			ShowPage(history.Pop());
		}

		private void Cancel()
		{
			var form = FindForm();
			if (form != null)
			{
				form.DialogResult = DialogResult.Cancel;
				form.Close();
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (selectedPage == null && Pages.Count > 0)
				ShowPage(Pages[0]);
		}

		private void ShowPage(WizardPage page)
		{
			page.InitializePage();
			selectedPage = page;
			foreach (var p in Pages)
			{
				if (p != page)
					p.Visible = false;
			}
			page.Visible = true;
			UpdateHeader();
			UpdateButtons();
			SelectedPageChanged?.Invoke(this, EventArgs.Empty);
		}

		internal void UpdateHeader()
		{
			headerLabel.Text = selectedPage?.Text ?? "";
		}

		internal void UpdateButtons()
		{
			if (selectedPage == null)
				return;
			var ix = Pages.IndexOf(selectedPage);
			var finishes = selectedPage.IsFinishPage || (selectedPage.NextPage == null && ix == Pages.Count - 1);
			nextButton.Text = finishes ? finishButtonText : nextButtonText;
			nextButton.Enabled = selectedPage.AllowNext;
			backButton.Enabled = history.Count > 0;
		}

		internal void AddPage(WizardPage page)
		{
			page.Owner = this;
			page.Visible = false;
			content.Controls.Add(page);
		}

		public class WizardPageCollection : Collection<WizardPage>
		{
			private readonly WizardControl owner;

			internal WizardPageCollection(WizardControl owner)
			{
				this.owner = owner;
			}

			protected override void InsertItem(int index, WizardPage item)
			{
				base.InsertItem(index, item);
				owner.AddPage(item);
			}
		}
	}
}

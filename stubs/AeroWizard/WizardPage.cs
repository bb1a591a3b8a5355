// Stands in for AeroWizard's WizardPage (AeroWizard is not served here): one page of a
// WizardControl, with only the members frmAddCameraWizard uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AeroWizard
{
	/// <summary>Raised when the user leaves a page with Next; setting Cancel keeps the wizard on it.</summary>
	public class WizardPageConfirmEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
	}

	/// <summary>Raised when a page is about to be shown.</summary>
	public class WizardPageInitEventArgs : WizardPageConfirmEventArgs
	{
	}

	[DesignTimeVisible(false)]
	public class WizardPage : Panel
	{
		private bool allowNext = true;
		private bool isFinishPage;

		public WizardPage()
		{
			Dock = DockStyle.Fill;
			Visible = false;
		}

		public event EventHandler<WizardPageConfirmEventArgs> Commit;
		public event EventHandler<WizardPageInitEventArgs> Initialize;

		/// <summary>Whether the Next (or Finish) button is enabled while this page is shown.</summary>
		[DefaultValue(true)]
		public bool AllowNext
		{
			get { return allowNext; }
			set { allowNext = value; Owner?.UpdateButtons(); }
		}

		/// <summary>Marks the page whose Next button finishes the wizard.</summary>
		[DefaultValue(false)]
		public bool IsFinishPage
		{
			get { return isFinishPage; }
			set { isFinishPage = value; Owner?.UpdateButtons(); }
		}

		/// <summary>The page Next goes to; null means the following page of the wizard.</summary>
		[DefaultValue(null)]
		public WizardPage NextPage { get; set; }

		/// <summary>The page title, shown above its content.</summary>
		[Browsable(true)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Owner?.UpdateHeader(); }
		}

		internal WizardControl Owner { get; set; }

		/// <summary>Raises Commit; returns false when a handler cancelled it.</summary>
		internal bool CommitPage()
		{
			var e = new WizardPageConfirmEventArgs();
			Commit?.Invoke(this, e);
			return !e.Cancel;
		}

		internal void InitializePage()
		{
			Initialize?.Invoke(this, new WizardPageInitEventArgs());
		}
	}
}

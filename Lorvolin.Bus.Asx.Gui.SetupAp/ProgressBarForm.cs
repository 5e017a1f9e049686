/*
 * Provides a modal progress dialog behind IWorkProgressIndicationDialog, with a comment label, a
 * progress bar and a cancel button. The title and the label text are resource names given to the
 * constructor and looked up on Load. Callers push values through ReportProgress and subscribe to
 * WorkCanceled to hear about a Cancel click. They can also hide the cancel button or the control
 * box. The interface's ShowDialog, DialogResult, Shown and Closing members are explicit and
 * forward to the Form's own members.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using Lorvolin.Bus.Asx.Gui.GuiLib;
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// ProcessBarForm
    /// </summary>
    /// <creation>
    /// Date:2011/06/15
    /// </creation>
    public class ProgressBarForm : Form, IWorkProgressIndicationDialog
    {
        #region Instance Attribute
        /// <summary>
        /// 
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 
        /// </summary>
        private Label lblComent;

        /// <summary>
        /// 
        /// </summary>
        private ProgressBar pbrProgress;

        /// <summary>
        /// 
        /// </summary>
        private Button btnCancel;

        /// <summary>
        /// 
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", 
            typeof(ProgressBarForm).Assembly);

        /// <summary>
        /// 
        /// </summary>
        private string _titleResource;

        /// <summary>
        /// 
        /// </summary>
        private string _textResource;

        #endregion

        #region Instance Event
        /// <summary>
        /// 
        /// </summary>
        private EventHandler workCanceled;

        #endregion

        #region Instance Method
        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressBarForm));
            this.lblComent = new Label();
            this.pbrProgress = new ProgressBar();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.lblComent.AccessibleDescription = null;
            this.lblComent.AccessibleName = null;
            resources.ApplyResources(this.lblComent, "lblComent");
            this.lblComent.AutoEllipsis = true;
            this.lblComent.BackColor = System.Drawing.Color.FromArgb(0x23, 0x3f, 0x60);
            this.lblComent.ForeColor = System.Drawing.Color.White;
            this.lblComent.Name = "lblComent";
            this.pbrProgress.AccessibleDescription = null;
            this.pbrProgress.AccessibleName = null;
            resources.ApplyResources(this.pbrProgress, "pbrProgress");
            this.pbrProgress.BackgroundImage = null;
            this.pbrProgress.Font = null;
            this.pbrProgress.ForeColor = System.Drawing.Color.Lime;
            this.pbrProgress.MarqueeAnimationSpeed = 5;
            this.pbrProgress.Name = "pbrProgress";
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(0x23, 0x3f, 0x60);
            this.BackgroundImage = null;
            base.CancelButton = this.btnCancel;
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.pbrProgress);
            base.Controls.Add(this.lblComent);
            base.Cursor = Cursors.AppStarting;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProgressBarForm";
            base.ShowInTaskbar = false;
            this.Load += new EventHandler(this.ProgressBarForm_Load);
            base.ResumeLayout(false);
        }
        #endregion

        #region Event
        /// <summary>
        /// WorkCanceled
        /// </summary>
        public event EventHandler WorkCanceled
        {
            // Synchronized makes each accessor lock on this instance, so concurrent subscribe and
            // unsubscribe calls don't lose a handler. Raising the event takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.workCanceled += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.workCanceled -= value;
            }
        }
        #endregion

        #region Constructor And Destructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public ProgressBarForm()
        {
            // Leaves both resource names null, so Load keeps the designer's title and label text.
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dialogTitleResource"></param>
        /// <param name="dialogTextResource"></param>
        public ProgressBarForm(string dialogTitleResource, string dialogTextResource)
        {
            this.InitializeComponent();
            // Reading Length on a null argument throws, so both names must be non-null. Afterwards
            // both fields are non-null, so Load always looks them up.
            this._titleResource = dialogTitleResource.Length > 0 ? dialogTitleResource : "";
            this._textResource = dialogTextResource.Length > 0 ? dialogTextResource : "";
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// ProgressBarForm_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBarForm_Load(object sender, EventArgs e)
        {
            // Texts are applied on Load, then the bar starts from zero.
            this.SetResources();
            this.pbrProgress.Value = 0;
        }

        /// <summary>
        /// Button Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Copies the delegate first so the null check and the call use the same list, even if
            // a handler is removed in between. The button's DialogResult is Cancel, so the modal
            // dialog closes with Cancel after the listeners run. Escape takes the same path
            // through CancelButton.
            EventHandler handler = this.workCanceled;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Implementation of IWorkProgressIndicationDialog
        /// <summary>
        /// ProcessReport
        /// </summary>
        /// <param name="percentProgress"></param>
        /// <param name="progressParameters"></param>
        public void ReportProgress(int percentProgress, params object[] progressParameters)
        {
            // Sets the bar directly. The value must lie within the bar's Minimum to Maximum range
            // or the setter throws, and progressParameters are not used.
            this.pbrProgress.Value = percentProgress;
        }
        #endregion

        #region IF Method
        /// <summary>
        /// Set Resource
        /// </summary>
        private void SetResources()
        {
            // Form Text
            if (this._titleResource != null)
            {
                // GetString returns null for a name missing from the resource, which leaves the
                // title blank.
                this.Text = this._resourceManager.GetString(this._titleResource);
            }
            // Coment
            if (this._textResource != null)
            {
                this.lblComent.Text = this._resourceManager.GetString(this._textResource);
            }

        }

        /// <summary>
        /// NoDispCancel
        /// </summary>
        public void NoDispCancel()
        {
            // Hides the cancel button, so the user has no button to click that raises
            // WorkCanceled.
            this.btnCancel.Visible = false;
        }

        /// <summary>
        /// NoControlBox
        /// </summary>
        public void NoControlBox()
        {
            // Removes the title-bar close button and the system menu.
            this.ControlBox = false;
        }

        #endregion

        #region Implementation of IWorkProgressIndicationDialog


        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        DialogResult IWorkProgressIndicationDialog.ShowDialog()
        {
            // Shows the form modally and blocks until it closes, then returns its result.
            return base.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>

        DialogResult IWorkProgressIndicationDialog.DialogResult
        {
            // Forwards to the form's own DialogResult. Setting a value other than None while the
            // form is shown modally closes the dialog.
            get
            {
                return base.DialogResult;
            }
            set
            {
                base.DialogResult = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler IWorkProgressIndicationDialog.Shown
        {
            // Forwards to Form.Shown, which is raised the first time the form is displayed.
            add
            {
                base.Shown += value;
            }
            remove
            {
                base.Shown -= value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        event CancelEventHandler IWorkProgressIndicationDialog.Closing
        {
            // Forwards to the form's Closing event. A handler can set Cancel to keep the dialog
            // open.
            add
            {
                base.Closing += value;
            }
            remove
            {
                base.Closing -= value;
            }
        }

        #endregion
    }
}

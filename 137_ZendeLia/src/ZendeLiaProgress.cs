using Microsoft.WindowsAPICodePack.Taskbar;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Fenêtre de progression ZendeLia
    /// </summary>
    public class ZendeLiaProgress : ZendeLiaForm
    {
        private bool _cancelled, _done;
        private readonly System.Threading.Semaphore semaphore = new System.Threading.Semaphore(1, 1);
        private System.ComponentModel.IContainer components;
        private ProgressWork pw;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ZendeLiaToolStrip zendeLiaToolStrip1;
        private System.Windows.Forms.ProgressBar progressBar2;

        private bool _allowCancel = true;

        private ZendeLiaProgress()
        {
            InitializeComponent();
            this.progressBar2.Visible = false;
        }

        /// <summary>
        /// Indique si le traitement peut continuer (sans interruption ) ou pas (par la saisie utilisateur sur le bouton d'annulation, ou par passage en false sur la propriété)
        /// </summary>
        public bool Continue
        {
            get
            {
                // Once cancelled the answer is final; nothing ever resets _cancelled to false.
                if (_cancelled)
                {
                    return false;
                }
                else
                {
                    // The semaphore is held by the cancel confirmation; waiting and releasing at
                    // once makes the worker thread block here while the user is asked, then
                    // resume. A worker that only reads Continue pauses exactly at this point.
                    semaphore.WaitOne();
                    semaphore.Release();
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Message d'état en écriture seule
        /// </summary>
        public string Status
        {
            set { SetStatus(value); }
        }

        /// <summary>
        /// Position de la barre de progression primaire en écriture seule
        /// </summary>
        public int Progress
        {
            set { SetProgress(value); }
        }

        /// <summary>
        /// Position de la barre de progression secondaire en écriture seule
        /// </summary>
        public int Progress2
        {
            set { SetProgress2(value); }
        }

        /// <summary>
        /// Titre de la fenêtre de progression en écriture seule
        /// </summary>
        public string Title
        {
            set { SetTitle(value); }
        }

        /// <summary>
        /// Style de la barre de progression primaire en écriture seule
        /// </summary>
        public ProgressBarStyle Style
        {
            set { SetStyle(value); }
        }

        /// <summary>
        /// Style de la barre de progression secondaire en écriture seule
        /// </summary>
        public ProgressBarStyle Style2
        {
            set { SetStyle2(value); }
        }

        /// <summary>
        /// Propriété permettant d'afficher ou non le bouton pour annuler le traitement en cours en écriture seule
        /// </summary>
        public bool AllowCancel
        {
            set
            {
                this._allowCancel = value;
                ShowCancelButton(value);
            }
        }

        /// <summary>
        /// Position de la barre de progression primaire en lecture seule
        /// </summary>
        public int CurrentValue
        {
            get { return progressBar.Value; }
        }

        /// <summary>
        /// Position de la barre de progression secondaire en lecture seule
        /// </summary>
        public int CurrentValue2
        {
            get { return progressBar2.Value; }
        }

        /// <summary>
        /// Affichaction ou non de la barre de progression secondaire
        /// </summary>
        public bool ShowSecondaryBar
        {
            set { SetProgress2Visible(value); }
        }

        /// <summary>
        /// Taille de la barre de progression primaire en écriture seule
        /// </summary>
        public int MaxBarSize
        {
            set { SetMax(value); }
        }

        /// <summary>
        /// Taille de la barre de progression secondaire en écriture seule
        /// </summary>
        public int MaxBarSize2
        {
            set { SetMax2(value); }
        }

        /// <summary>
        /// Affiche la fenêtre de progression
        /// </summary>
        /// <exception cref="NotSupportedException">Cette méthode est obsolete, elle ne peut pas être utilisée, il faut utiliser <see cref="ShowDialog(IWin32Window, Icon,ProgressWork)"/> Method.</exception>
        static void ShowDialog()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Affiche la fenêtre de progression
        /// </summary>
        /// <exception cref="NotSupportedException">Cette méthode est obsolete, elle ne peut pas être utilisée, il faut utiliser <see cref="ShowDialog(IWin32Window, Icon,ProgressWork)"/> Method.</exception>
        static void ShowDialog(Form ownerForm, Icon icon)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Affiche la fenêtre de progression en receuillant par callback le fonction utilisatrice lançant le traitement nécessitant la barre de progression
        /// </summary>
        /// <param name="ownerForm"></param>
        /// <param name="icon"></param>
        /// <param name="work"></param>
        public static void ShowDialog(IWin32Window ownerForm, Icon icon, ProgressWork work)
        {
            // The thread is started once the dialog is shown: before its window exists, InvokeEx runs the job's updates on
            // the job's thread, which under Mono measured text beside the UI thread laying out the dialog (a crash in libgdiplus).
            var pm = new ZendeLiaProgress { pw = work, Status = "_static_" };
            var t = new System.Threading.Thread(new System.Threading.ThreadStart(pm.Work));
            pm.Shown += delegate { t.Start(); };
            FormEx.ShowDialog(pm, ownerForm, icon);
            // Closed by the finished job (not by the user while it still runs), the window is disposed. Left to the
            // finalizer, Mono's ToolStripControlHost disposes the status label on the finalizer thread, which then
            // measures text beside the UI thread (a crash in libgdiplus).
            if (pm._done) pm.Dispose();
        }

        public static void ShowDialogSTA(IWin32Window ownerForm, Icon icon, ProgressWork work)
        {
            var pm = new ZendeLiaProgress { pw = work, Status = "_static_" };
            var t = new System.Threading.Thread(new System.Threading.ThreadStart(pm.Work));
            // Same as ShowDialog but the job thread is STA, for work that needs a single-threaded
            // apartment.
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            pm.Shown += delegate { t.Start(); };
            FormEx.ShowDialog(pm, ownerForm, icon);
            if (pm._done) pm.Dispose();
        }

        /// <summary>
        /// Une fois la fenêtre de progression lancée, la traitement utilisateur dois être passé en callback pour être exécuté.
        /// </summary>
        private void Work()
        {
            // Runs the caller's job on this background thread; the job reports through the
            // setters, which marshal to the UI thread, and polls Continue.
            pw(this);
            if (!_cancelled)
            {
                // Marks the job as finished so FormClosing does not ask for cancel confirmation
                // when the window is closed below.
                _cancelled = true;
            }

            // Work runs on its own thread, so closing must be marshalled to the UI thread that
            // owns the dialog.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { _done = true; FormEx.CloseDialogSafe(this); }));
                return;
            }
            else
            {
                FormEx.CloseDialogSafe(this);
            }
            
        }

        #region GUI
        private void ZendeLiaProgress_Load(object sender, EventArgs e)
        {
            btnCancel.Image = ZendeLia.SharedResources.Properties.Resources.Delete_16x;
        }
        
        /// <summary>
        /// Evenement principal donnant un choix à utilisateur d'annuler le traitement ou le ferme de la fenêtre de progression
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Taking the semaphore pauses the worker at its next Continue read until the user
            // answers. The same semaphore is checked without waiting by SetTaskbarProgress to show
            // the paused state.
            this.semaphore.WaitOne();
            //on ajoute un signal pour bloquer le thread utilisateur
            this.SetProgress(-1);
            this.SetProgress2(-1);
            if (ZendeLiaMessageBox.Show(ZendeLia.SharedResources.Properties.Resources.msg_Cancel, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this._cancelled = true;
                this.btnCancel.Enabled = false;
            }
            //sinon on continue
            this.semaphore.Release();
            // Called again after release so the taskbar leaves the paused state: back to normal,
            // or to no progress if the user confirmed.
            this.SetProgress(-1);
            this.SetProgress2(-1);
        }

        /// <summary>
        /// Permet de changer la taille de la barre de progression primaire via n'importe quel thread
        /// </summary>
        /// <param name="value"></param>
        private void SetMax(int value)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    // A maximum of zero or below becomes 1, so MaxBarSize = 0 gives a one-step
                    // bar. Value is then set to 1, so the bar starts one step in.
                    progressBar.Maximum = value > 0 ? value : 1;
                    progressBar.Step = 1;
                    progressBar.Value = 1;
                    progressBar.Minimum = 0;
                }
                catch { }
            });
        }

        /// <summary>
        /// Permet de changer la taille de la barre de progression secondaire via n'importe quel thread
        /// </summary>
        /// <param name="value"></param>
        private void SetMax2(int value)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    progressBar2.Maximum = value > 0 ? value : 1;
                    progressBar2.Step = 1;
                    progressBar2.Value = 1;
                    progressBar2.Minimum = 0;
                }
                catch { }
            });
        }

        /// <summary>
        /// Permet d'afficher sur la barre de progression le bouton d'annulation depuis n'importe quel thread
        /// </summary>
        /// <param name="showButton"></param>
        private void ShowCancelButton(bool showButton)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    if (showButton)
                    {
                        btnCancel.Show();
                    }
                    else
                    {
                        btnCancel.Hide();
                    }
                    // The close box follows the cancel button so the window cannot be closed by
                    // the user when cancelling is not allowed.
                    ControlBox = showButton;
                }
                catch { }
            });
        }

        /// <summary>
        /// Permet de configurer la style de la barre de progression depuis n'importe quel thread
        /// </summary>
        /// <param name="style"></param>
        private void SetStyle(ProgressBarStyle style)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    progressBar.Style = style;
                }
                catch { }
            });
        }

        /// <summary>
        /// Permet de configurer la style de la barre de progression secondaire depuis n'importe quel thread
        /// </summary>
        /// <param name="style"></param>
        private void SetStyle2(ProgressBarStyle style)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    progressBar2.Style = style;
                }
                catch { }
            });
        }

        /// <summary>
        /// Change le titre de la fenêtre de progression depuis n'importe quel thread
        /// </summary>
        /// <param name="text"></param>
        private void SetTitle(string text)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    this.Text = text;
                }
                catch { }
            });
        }

        /// <summary>
        /// Change le message d'état de la fenêtre de progression depuis n'importe quel thread
        /// </summary>
        /// <param name="text"></param>
        private void SetStatus(string text)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    zendeLiaToolStrip1.ZendeLia_StatusText = text;
                }
                catch { }
            });
        }

        /// <summary>
        /// Change la position de la barre de progression primaire depuis n'importe quel thread
        /// </summary>
        /// <param name="progress"></param>
        private void SetProgress(int progress)
        {
            try
            {
                ISynchronizeInvokeEx.InvokeEx(this, (x) =>
                {
                    try
                    {
                        // Negative values are used only to trigger a taskbar refresh without
                        // moving the bar.
                        if (progress >= 0)
                        {
                            progressBar.Value = progress;
                        }
                    }
                    catch { }
                    this.SetTaskbarProgress();
                });
            }
            catch { }
        }

        /// <summary>
        /// Change la position de la barre de progression secondaire depuis n'importe quel thread
        /// </summary>
        /// <param name="progress"></param>
        private void SetProgress2(int progress)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    if (progress >= 0)
                    {
                        progressBar2.Value = progress;
                    }
                }
                catch { }

                this.SetTaskbarProgress();
            });
        }

        /// <summary>
        /// Modifie la progression de la barre primaire depuis n'importe quel thread
        /// </summary>
        public void Increment()
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    progressBar.PerformStep();
                }
                catch { }
                this.SetTaskbarProgress();
            });
        }

        /// <summary>
        /// Modifie la progression de la barre secondaire depuis n'importe quel thread
        /// </summary>
        public void Increment2()
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    progressBar2.PerformStep();
                }
                catch { }
                this.SetTaskbarProgress();
            });
        }

        /// <summary>
        /// Permet de rendre visible ou non la barre de progression secondaire depuis n'importe quel thread
        /// </summary>
        /// <param name="visible"></param>
        public void SetProgress2Visible(bool visible)
        {
            ISynchronizeInvokeEx.InvokeEx(this, (x) =>
            {
                try
                {
                    this.progressBar2.Visible = visible;
                }
                catch { }
            });
        }

        /// <summary>
        /// Permet de modifier la progression dans la barre des tâches uniquement si la plateforme le supporte (Windows 7 ou supérieur)
        /// </summary>
        private void SetTaskbarProgress()
        {
            try
            {
                if (TaskbarManager.IsPlatformSupported)
                {
                    TaskbarManager manager = TaskbarManager.Instance;
                    // Taskbar state order: cancelled or finished shows no progress, semaphore held
                    // shows paused, otherwise normal.
                    if (_cancelled)
                    {
                        manager.SetProgressState(TaskbarProgressBarState.NoProgress, this.Handle);
                    }
                    else if (semaphore.WaitOne(0, false))
                    {
                        //on test si on peut prendre un signal sinon ça veut dire qu'on a un signal entrain de faire un blocage.
                        semaphore.Release();

                        manager.SetProgressState(TaskbarProgressBarState.Normal, this.Handle);
                    }
                    else
                    {
                        manager.SetProgressState(TaskbarProgressBarState.Paused, this.Handle);
                    }
                    if (!_cancelled && progressBar.Value >= 0)
                    {
                        // Only the primary bar is reflected in the taskbar; the secondary bar
                        // never changes its value.
                        manager.SetProgressValue(progressBar.Value, progressBar.Maximum, this.Handle);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// On met depuis fermé le thread utilisateur initiale avant de fermer la fenêtre de progression, pour éviter que le thraed utilisateur puisse continuer depuis sa pile de traitement qui reste ordonnancée
        /// </summary>
        private void ZendeLiaProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set before the window goes, so any further Continue read by the job returns false
            // and the taskbar is cleared.
            this._cancelled = true;
            this.SetProgress(-1);
            this.SetProgress2(-1);
        }

        /// <summary>
        /// Evenement appelé pour fermer la fenêtre de progression ZendeLia si la fenêtre est fermé en dehos de la procédure de traitement, on demande donc de confirmer l'annulation quitte à ne pas fermer la fenêtre de progression si l'utilisateur ne confirme pas l'annulation.
        /// </summary>
        private void ZendeLiaProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close not issued by Work asks for confirmation through the cancel handler; if the
            // user says no, the close is cancelled and the job goes on.
            if (!this._cancelled)
            {
                btnCancel_Click(sender, e);
                e.Cancel = !this._cancelled;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The semaphore is closed only when components is not null.
                if (semaphore != null)
                {
                    semaphore.Close();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.zendeLiaToolStrip1 = new ZendeLiaToolStrip();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(10, 3);
            this.progressBar.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(314, 31);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.Location = new System.Drawing.Point(123, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "|.btn_Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(334, 97);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(334, 127);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.zendeLiaToolStrip1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.progressBar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.progressBar2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 97);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // progressBar2
            // 
            this.progressBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar2.Location = new System.Drawing.Point(10, 40);
            this.progressBar2.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(314, 15);
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar2.TabIndex = 2;
            // 
            // zendeLiaToolStrip1
            // 
            this.zendeLiaToolStrip1.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.zendeLiaToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.zendeLiaToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.zendeLiaToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.zendeLiaToolStrip1.Name = "zendeLiaToolStrip1";
            this.zendeLiaToolStrip1.Padding = new System.Windows.Forms.Padding(7);
            this.zendeLiaToolStrip1.Size = new System.Drawing.Size(334, 30);
            this.zendeLiaToolStrip1.Stretch = true;
            this.zendeLiaToolStrip1.TabIndex = 0;
            // 
            // ZendeLiaProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(334, 127);
            this.Controls.Add(this.toolStripContainer1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 166);
            this.Name = "ZendeLiaProgress";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "|.frm_ZendeLiaProgress_Title";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZendeLiaProgress_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZendeLiaProgress_FormClosed);
            this.Load += new System.EventHandler(this.ZendeLiaProgress_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Callback run on the background thread; it receives the window to report progress and to
        /// poll Continue.
        /// </summary>
        public delegate void ProgressWork(ZendeLiaProgress progress);
    }
}

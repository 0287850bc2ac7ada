using System;
using RenneTro.ProcessOrganizer.Properties;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    partial class MbguiPersonToServe
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnAction = new Telerik.WinControls.UI.RadButton();
            this.txtPTSId = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.rbDefendant = new MbguiRadioButton();
            this.rbWitness = new MbguiRadioButton();
            this.txtPTSName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTSId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefendant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWitness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTSName)).BeginInit();
            this.SuspendLayout();
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // btnAction
            // 
            this.btnAction.Image = global::RenneTro.ProcessOrganizer.Properties.Resources.Delete;
            this.btnAction.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAction.Location = new System.Drawing.Point(2, 3);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(20, 20);
            this.btnAction.TabIndex = 5;
            this.btnAction.TabStop = false;
            this.btnAction.Click += new System.EventHandler(btnAction_Click);
            // 
            // txtPTSId
            // 
            this.txtPTSId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtPTSId.AutoSize = false;
            this.txtPTSId.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtPTSId.Location = new System.Drawing.Point(278, 3);
            this.txtPTSId.Name = "txtPTSId";
            this.txtPTSId.NullText = "Defendant Firm #";
            this.txtPTSId.RootElement.UseDefaultDisabledPaint = false;
            this.txtPTSId.Size = new System.Drawing.Size(108, 20);
            this.txtPTSId.TabIndex = 1;
            this.txtPTSId.TextChanged += new System.EventHandler(txtPTSId_TextChanged);
            // 
            // rbDefendant
            // 
            this.rbDefendant.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rbDefendant.Location = new System.Drawing.Point(460, 5);
            this.rbDefendant.Name = "rbDefendant";
            this.rbDefendant.Size = new System.Drawing.Size(73, 18);
            this.rbDefendant.TabIndex = 3;
            this.rbDefendant.TabStop = true;
            this.rbDefendant.Text = "Defendant";
            this.rbDefendant.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(rbDefendant_ToggleStateChanged);
            // 
            // rbWitness
            // 
            this.rbWitness.AccessibleDescription = "Witness";
            this.rbWitness.AccessibleName = "Witness";
            this.rbWitness.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rbWitness.Location = new System.Drawing.Point(395, 5);
            this.rbWitness.Name = "rbWitness";
            this.rbWitness.Size = new System.Drawing.Size(59, 18);
            this.rbWitness.TabIndex = 2;
            this.rbWitness.TabStop = true;
            this.rbWitness.Text = "Witness";
            this.rbWitness.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(rbWitness_ToggleStateChanged);
            // 
            // txtPTSName
            // 
            this.txtPTSName.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.txtPTSName.AutoScroll = true;
            this.txtPTSName.AutoSize = false;
            this.txtPTSName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtPTSName.Location = new System.Drawing.Point(26, 3);
            this.txtPTSName.Name = "txtPTSName";
            this.txtPTSName.NullText = "Person To Serve";
            this.txtPTSName.RootElement.UseDefaultDisabledPaint = false;
            this.txtPTSName.Size = new System.Drawing.Size(245, 20);
            this.txtPTSName.TabIndex = 0;
            this.txtPTSName.TextChanged += new System.EventHandler(txtPTSName_TextChanged);
            // 
            // TelrerelPersonToServe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPTSId);
            this.Controls.Add(this.rbDefendant);
            this.Controls.Add(this.rbWitness);
            this.Controls.Add(this.btnAction);
            this.Controls.Add(this.txtPTSName);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TelrerelPersonToServe";
            this.Size = new System.Drawing.Size(544, 26);
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTSId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefendant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWitness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTSName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MbguiTextBox txtPTSName;
        private System.Windows.Forms.ErrorProvider errProvider;
        private Telerik.WinControls.UI.RadButton btnAction;
        private MbguiRadioButton rbWitness;
        private MbguiRadioButton rbDefendant;
        private MbguiTextBox txtPTSId;
    }
}

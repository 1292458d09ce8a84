using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PatrolOEM
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {

        // Form 重写 Dispose，以清理组件列表。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            LblSoftware = new Label();
            TxtSoftware = new TextBox();
            TxtCompanyName = new TextBox();
            LblCompanyName = new Label();
            TxtCompanyShort = new TextBox();
            LblCompanyShort = new Label();
            TxtContactPhone = new TextBox();
            LblContactPhone = new Label();
            TxtVer = new TextBox();
            LblVer = new Label();
            TxtContactAddress = new TextBox();
            LblContactAddress = new Label();
            TxtCompanyWebsite = new TextBox();
            LblCompanyWebsite = new Label();
            TxtEmail = new TextBox();
            LblEmail = new Label();
            TxtCompanyNameEN = new TextBox();
            LblEN = new Label();
            BtnSave = new Button();
            LblDesc = new Label();
            TxtDesc = new TextBox();
            SuspendLayout();
            // 
            // LblSoftware
            // 
            LblSoftware.Location = new Point(3, 12);
            LblSoftware.Name = "LblSoftware";
            LblSoftware.Size = new Size(109, 21);
            LblSoftware.TabIndex = 0;
            LblSoftware.Text = "软件名称：";
            LblSoftware.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtSoftware
            // 
            TxtSoftware.Location = new Point(118, 12);
            TxtSoftware.MaxLength = 30;
            TxtSoftware.Name = "TxtSoftware";
            TxtSoftware.Size = new Size(417, 21);
            TxtSoftware.TabIndex = 1;
            // 
            // TxtCompanyName
            // 
            TxtCompanyName.Location = new Point(118, 83);
            TxtCompanyName.MaxLength = 30;
            TxtCompanyName.Name = "TxtCompanyName";
            TxtCompanyName.Size = new Size(417, 21);
            TxtCompanyName.TabIndex = 3;
            // 
            // LblCompanyName
            // 
            LblCompanyName.Location = new Point(3, 83);
            LblCompanyName.Name = "LblCompanyName";
            LblCompanyName.Size = new Size(109, 21);
            LblCompanyName.TabIndex = 2;
            LblCompanyName.Text = "公司名称：";
            LblCompanyName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtCompanyShort
            // 
            TxtCompanyShort.Location = new Point(118, 139);
            TxtCompanyShort.MaxLength = 30;
            TxtCompanyShort.Name = "TxtCompanyShort";
            TxtCompanyShort.Size = new Size(417, 21);
            TxtCompanyShort.TabIndex = 5;
            // 
            // LblCompanyShort
            // 
            LblCompanyShort.Location = new Point(3, 139);
            LblCompanyShort.Name = "LblCompanyShort";
            LblCompanyShort.Size = new Size(109, 21);
            LblCompanyShort.TabIndex = 4;
            LblCompanyShort.Text = "软件简写：";
            LblCompanyShort.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtContactPhone
            // 
            TxtContactPhone.Location = new Point(118, 166);
            TxtContactPhone.MaxLength = 30;
            TxtContactPhone.Name = "TxtContactPhone";
            TxtContactPhone.Size = new Size(417, 21);
            TxtContactPhone.TabIndex = 7;
            // 
            // LblContactPhone
            // 
            LblContactPhone.Location = new Point(3, 166);
            LblContactPhone.Name = "LblContactPhone";
            LblContactPhone.Size = new Size(109, 21);
            LblContactPhone.TabIndex = 6;
            LblContactPhone.Text = "联系电话：";
            LblContactPhone.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtVer
            // 
            TxtVer.Location = new Point(118, 42);
            TxtVer.MaxLength = 10;
            TxtVer.Name = "TxtVer";
            TxtVer.Size = new Size(417, 21);
            TxtVer.TabIndex = 9;
            // 
            // LblVer
            // 
            LblVer.Location = new Point(3, 42);
            LblVer.Name = "LblVer";
            LblVer.Size = new Size(109, 21);
            LblVer.TabIndex = 8;
            LblVer.Text = "版本号：";
            LblVer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtContactAddress
            // 
            TxtContactAddress.Location = new Point(118, 193);
            TxtContactAddress.MaxLength = 30;
            TxtContactAddress.Multiline = true;
            TxtContactAddress.Name = "TxtContactAddress";
            TxtContactAddress.Size = new Size(417, 42);
            TxtContactAddress.TabIndex = 11;
            // 
            // LblContactAddress
            // 
            LblContactAddress.Location = new Point(3, 193);
            LblContactAddress.Name = "LblContactAddress";
            LblContactAddress.Size = new Size(109, 21);
            LblContactAddress.TabIndex = 10;
            LblContactAddress.Text = "联系地址：";
            LblContactAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtCompanyWebsite
            // 
            TxtCompanyWebsite.Location = new Point(118, 241);
            TxtCompanyWebsite.MaxLength = 30;
            TxtCompanyWebsite.Name = "TxtCompanyWebsite";
            TxtCompanyWebsite.Size = new Size(417, 21);
            TxtCompanyWebsite.TabIndex = 13;
            // 
            // LblCompanyWebsite
            // 
            LblCompanyWebsite.Location = new Point(3, 241);
            LblCompanyWebsite.Name = "LblCompanyWebsite";
            LblCompanyWebsite.Size = new Size(109, 21);
            LblCompanyWebsite.TabIndex = 12;
            LblCompanyWebsite.Text = "单位网址：";
            LblCompanyWebsite.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtEmail
            // 
            TxtEmail.Location = new Point(118, 268);
            TxtEmail.MaxLength = 30;
            TxtEmail.Name = "TxtEmail";
            TxtEmail.Size = new Size(417, 21);
            TxtEmail.TabIndex = 15;
            // 
            // LblEmail
            // 
            LblEmail.Location = new Point(3, 268);
            LblEmail.Name = "LblEmail";
            LblEmail.Size = new Size(109, 21);
            LblEmail.TabIndex = 14;
            LblEmail.Text = "电子邮箱：";
            LblEmail.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtCompanyNameEN
            // 
            TxtCompanyNameEN.Location = new Point(118, 110);
            TxtCompanyNameEN.MaxLength = 30;
            TxtCompanyNameEN.Name = "TxtCompanyNameEN";
            TxtCompanyNameEN.Size = new Size(417, 21);
            TxtCompanyNameEN.TabIndex = 17;
            // 
            // LblEN
            // 
            LblEN.Location = new Point(3, 110);
            LblEN.Name = "LblEN";
            LblEN.Size = new Size(109, 21);
            LblEN.TabIndex = 16;
            LblEN.Text = "英文名称：";
            LblEN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // BtnSave
            // 
            BtnSave.Location = new Point(209, 402);
            BtnSave.Name = "BtnSave";
            BtnSave.Size = new Size(129, 24);
            BtnSave.TabIndex = 18;
            BtnSave.Text = "保存";
            BtnSave.UseVisualStyleBackColor = true;
            // 
            // LblDesc
            // 
            LblDesc.Location = new Point(3, 295);
            LblDesc.Name = "LblDesc";
            LblDesc.Size = new Size(109, 21);
            LblDesc.TabIndex = 19;
            LblDesc.Text = "软件介绍：";
            LblDesc.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtDesc
            // 
            TxtDesc.Location = new Point(118, 295);
            TxtDesc.MaxLength = 200;
            TxtDesc.Multiline = true;
            TxtDesc.Name = "TxtDesc";
            TxtDesc.ScrollBars = ScrollBars.Both;
            TxtDesc.Size = new Size(417, 101);
            TxtDesc.TabIndex = 20;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(547, 436);
            Controls.Add(TxtDesc);
            Controls.Add(LblDesc);
            Controls.Add(BtnSave);
            Controls.Add(TxtCompanyNameEN);
            Controls.Add(LblEN);
            Controls.Add(TxtEmail);
            Controls.Add(LblEmail);
            Controls.Add(TxtCompanyWebsite);
            Controls.Add(LblCompanyWebsite);
            Controls.Add(TxtContactAddress);
            Controls.Add(LblContactAddress);
            Controls.Add(TxtVer);
            Controls.Add(LblVer);
            Controls.Add(TxtContactPhone);
            Controls.Add(LblContactPhone);
            Controls.Add(TxtCompanyShort);
            Controls.Add(LblCompanyShort);
            Controls.Add(TxtCompanyName);
            Controls.Add(LblCompanyName);
            Controls.Add(TxtSoftware);
            Controls.Add(LblSoftware);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "OEM";
            ResumeLayout(false);
            PerformLayout();
        }

        [AccessedThroughProperty("LblSoftware")]
        private Label _LblSoftware;

        internal virtual Label LblSoftware
        {
            get
            {
                return _LblSoftware;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblSoftware = value;
            }
        }

        [AccessedThroughProperty("TxtSoftware")]
        private TextBox _TxtSoftware;

        internal virtual TextBox TxtSoftware
        {
            get
            {
                return _TxtSoftware;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtSoftware = value;
            }
        }

        [AccessedThroughProperty("TxtCompanyName")]
        private TextBox _TxtCompanyName;

        internal virtual TextBox TxtCompanyName
        {
            get
            {
                return _TxtCompanyName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtCompanyName = value;
            }
        }

        [AccessedThroughProperty("LblCompanyName")]
        private Label _LblCompanyName;

        internal virtual Label LblCompanyName
        {
            get
            {
                return _LblCompanyName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblCompanyName = value;
            }
        }

        [AccessedThroughProperty("TxtCompanyShort")]
        private TextBox _TxtCompanyShort;

        internal virtual TextBox TxtCompanyShort
        {
            get
            {
                return _TxtCompanyShort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtCompanyShort = value;
            }
        }

        [AccessedThroughProperty("LblCompanyShort")]
        private Label _LblCompanyShort;

        internal virtual Label LblCompanyShort
        {
            get
            {
                return _LblCompanyShort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblCompanyShort = value;
            }
        }

        [AccessedThroughProperty("TxtContactPhone")]
        private TextBox _TxtContactPhone;

        internal virtual TextBox TxtContactPhone
        {
            get
            {
                return _TxtContactPhone;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtContactPhone = value;
            }
        }

        [AccessedThroughProperty("LblContactPhone")]
        private Label _LblContactPhone;

        internal virtual Label LblContactPhone
        {
            get
            {
                return _LblContactPhone;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblContactPhone = value;
            }
        }

        [AccessedThroughProperty("TxtVer")]
        private TextBox _TxtVer;

        internal virtual TextBox TxtVer
        {
            get
            {
                return _TxtVer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtVer = value;
            }
        }

        [AccessedThroughProperty("LblVer")]
        private Label _LblVer;

        internal virtual Label LblVer
        {
            get
            {
                return _LblVer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblVer = value;
            }
        }

        [AccessedThroughProperty("TxtContactAddress")]
        private TextBox _TxtContactAddress;

        internal virtual TextBox TxtContactAddress
        {
            get
            {
                return _TxtContactAddress;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtContactAddress = value;
            }
        }

        [AccessedThroughProperty("LblContactAddress")]
        private Label _LblContactAddress;

        internal virtual Label LblContactAddress
        {
            get
            {
                return _LblContactAddress;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblContactAddress = value;
            }
        }

        [AccessedThroughProperty("TxtCompanyWebsite")]
        private TextBox _TxtCompanyWebsite;

        internal virtual TextBox TxtCompanyWebsite
        {
            get
            {
                return _TxtCompanyWebsite;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtCompanyWebsite = value;
            }
        }

        [AccessedThroughProperty("LblCompanyWebsite")]
        private Label _LblCompanyWebsite;

        internal virtual Label LblCompanyWebsite
        {
            get
            {
                return _LblCompanyWebsite;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblCompanyWebsite = value;
            }
        }

        [AccessedThroughProperty("TxtEmail")]
        private TextBox _TxtEmail;

        internal virtual TextBox TxtEmail
        {
            get
            {
                return _TxtEmail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtEmail = value;
            }
        }

        [AccessedThroughProperty("LblEmail")]
        private Label _LblEmail;

        internal virtual Label LblEmail
        {
            get
            {
                return _LblEmail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblEmail = value;
            }
        }

        [AccessedThroughProperty("TxtCompanyNameEN")]
        private TextBox _TxtCompanyNameEN;

        internal virtual TextBox TxtCompanyNameEN
        {
            get
            {
                return _TxtCompanyNameEN;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtCompanyNameEN = value;
            }
        }

        [AccessedThroughProperty("LblEN")]
        private Label _LblEN;

        internal virtual Label LblEN
        {
            get
            {
                return _LblEN;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblEN = value;
            }
        }

        [AccessedThroughProperty("BtnSave")]
        private Button _BtnSave;

        internal virtual Button BtnSave
        {
            get
            {
                return _BtnSave;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_BtnSave_Click = BtnSave_Click;
                if (_BtnSave != null)
                {
                    _BtnSave.Click -= value_BtnSave_Click;
                }

                _BtnSave = value;
                if (_BtnSave != null)
                {
                    _BtnSave.Click += value_BtnSave_Click;
                }
            }
        }

        [AccessedThroughProperty("LblDesc")]
        private Label _LblDesc;

        internal virtual Label LblDesc
        {
            get
            {
                return _LblDesc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LblDesc = value;
            }
        }

        [AccessedThroughProperty("TxtDesc")]
        private TextBox _TxtDesc;

        internal virtual TextBox TxtDesc
        {
            get
            {
                return _TxtDesc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TxtDesc = value;
            }
        }
    }
}

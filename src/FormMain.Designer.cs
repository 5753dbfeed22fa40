using System;
using System.Collections.Generic;

namespace FastnotePlus
{
	partial class FormMain
	{
		private const int BGWORKER_REPORT = 10;
		private const int BGWORKER_REPORT_CLEAR = 100;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip toolStripBottom;
		private System.Windows.Forms.Button buttonSendToEvernote;
		private System.Windows.Forms.ToolStripButton toolStripButtonSetting;
		private System.Windows.Forms.RichTextBox richTextBoxBody;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabelStatus;
		private System.Windows.Forms.ToolStrip toolStripFont;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTextEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCut;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAll;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedo;
		private System.Windows.Forms.ToolStripButton toolStripButtonBold;
		private System.Windows.Forms.ToolStripButton toolStripButtonItalic;
		private System.Windows.Forms.ToolStripButton toolStripButtonUnderLine;
		private System.Windows.Forms.ToolStripButton toolStripButtonAlignLeft;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripButtonAlignCenter;
		private System.Windows.Forms.ToolStripButton toolStripButtonAlignRight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolStripButtonListBullets;
		private System.Windows.Forms.ToolStripButton toolStripButtonStrikethrough;
		private System.Windows.Forms.ToolStripButton toolStripButtonTextColor;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFontSize;
		private System.Windows.Forms.ToolStripButton toolStripButtonSubscript;
		private System.Windows.Forms.ToolStripButton toolStripButtonSuperscript;
		private System.Windows.Forms.TextBox textBoxBody;
		private System.ComponentModel.BackgroundWorker backgroundWorkerToEvernote;
		private System.Windows.Forms.ToolStripLabel toolStripLabelSendState;
		private System.Windows.Forms.Timer timerClearLabel;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStripBottom = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabelStatus = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabelSendState = new System.Windows.Forms.ToolStripLabel();
			this.buttonSendToEvernote = new System.Windows.Forms.Button();
			this.richTextBoxBody = new System.Windows.Forms.RichTextBox();
			this.contextMenuStripTextEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripFont = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonBold = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonItalic = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUnderLine = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSubscript = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSuperscript = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonAlignLeft = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAlignCenter = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAlignRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonListBullets = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonStrikethrough = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonTextColor = new System.Windows.Forms.ToolStripButton();
			this.toolStripComboBoxFontSize = new System.Windows.Forms.ToolStripComboBox();
			this.textBoxBody = new System.Windows.Forms.TextBox();
			this.backgroundWorkerToEvernote = new System.ComponentModel.BackgroundWorker();
			this.timerClearLabel = new System.Windows.Forms.Timer(this.components);
			this.toolStripBottom.SuspendLayout();
			this.contextMenuStripTextEdit.SuspendLayout();
			this.toolStripFont.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripBottom
			// 
			this.toolStripBottom.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSetting,
            this.toolStripSeparator1,
            this.toolStripLabelStatus,
            this.toolStripLabelSendState});
			this.toolStripBottom.Location = new System.Drawing.Point(0, 137);
			this.toolStripBottom.Name = "toolStripBottom";
			this.toolStripBottom.Size = new System.Drawing.Size(399, 25);
			this.toolStripBottom.TabIndex = 2;
			this.toolStripBottom.Text = "toolStrip1";
			// 
			// toolStripButtonSetting
			// 
			this.toolStripButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSetting.Image = global::FastnotePlus.Properties.Resources.cog;
			this.toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSetting.Name = "toolStripButtonSetting";
			this.toolStripButtonSetting.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonSetting.Text = "Settings";
			this.toolStripButtonSetting.Click += new System.EventHandler(this.toolStripButtonSetting_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabelStatus
			// 
			this.toolStripLabelStatus.Name = "toolStripLabelStatus";
			this.toolStripLabelStatus.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripLabelSendState
			// 
			this.toolStripLabelSendState.Name = "toolStripLabelSendState";
			this.toolStripLabelSendState.Size = new System.Drawing.Size(0, 22);
			// 
			// buttonSendToEvernote
			// 
			this.buttonSendToEvernote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSendToEvernote.Location = new System.Drawing.Point(312, 137);
			this.buttonSendToEvernote.Name = "buttonSendToEvernote";
			this.buttonSendToEvernote.Size = new System.Drawing.Size(87, 25);
			this.buttonSendToEvernote.TabIndex = 1;
			this.buttonSendToEvernote.Text = "Send";
			this.buttonSendToEvernote.UseVisualStyleBackColor = true;
			this.buttonSendToEvernote.Click += new System.EventHandler(this.buttonSendToEvernote_Click);
			// 
			// richTextBoxBody
			// 
			this.richTextBoxBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxBody.ContextMenuStrip = this.contextMenuStripTextEdit;
			this.richTextBoxBody.Location = new System.Drawing.Point(0, 26);
			this.richTextBoxBody.Name = "richTextBoxBody";
			this.richTextBoxBody.Size = new System.Drawing.Size(399, 112);
			this.richTextBoxBody.TabIndex = 0;
			this.richTextBoxBody.Text = "";
			this.richTextBoxBody.SelectionChanged += new System.EventHandler(this.richTextBoxBody_SelectionChanged);
			// 
			// contextMenuStripTextEdit
			// 
			this.contextMenuStripTextEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUndo,
            this.toolStripMenuItemRedo,
            this.toolStripSeparator2,
            this.ToolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator3,
            this.toolStripMenuItemSelectAll});
			this.contextMenuStripTextEdit.Name = "contextMenuStripTextEdit";
			this.contextMenuStripTextEdit.Size = new System.Drawing.Size(147, 170);
			// 
			// toolStripMenuItemUndo
			// 
			this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
			this.toolStripMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.toolStripMenuItemUndo.ShowShortcutKeys = false;
			this.toolStripMenuItemUndo.Size = new System.Drawing.Size(146, 22);
			this.toolStripMenuItemUndo.Text = "元に戻す(&U)";
			this.toolStripMenuItemUndo.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
			// 
			// toolStripMenuItemRedo
			// 
			this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
			this.toolStripMenuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.toolStripMenuItemRedo.ShowShortcutKeys = false;
			this.toolStripMenuItemRedo.Size = new System.Drawing.Size(146, 22);
			this.toolStripMenuItemRedo.Text = "やり直し(&Y)";
			this.toolStripMenuItemRedo.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(143, 6);
			// 
			// ToolStripMenuItemCut
			// 
			this.ToolStripMenuItemCut.Name = "ToolStripMenuItemCut";
			this.ToolStripMenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.ToolStripMenuItemCut.ShowShortcutKeys = false;
			this.ToolStripMenuItemCut.Size = new System.Drawing.Size(146, 22);
			this.ToolStripMenuItemCut.Text = "切り取り(&T)";
			this.ToolStripMenuItemCut.Click += new System.EventHandler(this.ToolStripMenuItemCut_Click);
			// 
			// toolStripMenuItemCopy
			// 
			this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
			this.toolStripMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.toolStripMenuItemCopy.ShowShortcutKeys = false;
			this.toolStripMenuItemCopy.Size = new System.Drawing.Size(146, 22);
			this.toolStripMenuItemCopy.Text = "コピー(&C)";
			this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
			// 
			// toolStripMenuItemPaste
			// 
			this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
			this.toolStripMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.toolStripMenuItemPaste.ShowShortcutKeys = false;
			this.toolStripMenuItemPaste.Size = new System.Drawing.Size(146, 22);
			this.toolStripMenuItemPaste.Text = "貼り付け(&P)";
			this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
			// 
			// toolStripMenuItemDelete
			// 
			this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
			this.toolStripMenuItemDelete.ShowShortcutKeys = false;
			this.toolStripMenuItemDelete.Size = new System.Drawing.Size(146, 22);
			this.toolStripMenuItemDelete.Text = "削除(&D)";
			this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(143, 6);
			// 
			// toolStripMenuItemSelectAll
			// 
			this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
			this.toolStripMenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.toolStripMenuItemSelectAll.ShowShortcutKeys = false;
			this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(146, 22);
			this.toolStripMenuItemSelectAll.Text = "すべて選択(&A)";
			this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
			// 
			// toolStripFont
			// 
			this.toolStripFont.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBold,
            this.toolStripButtonItalic,
            this.toolStripButtonUnderLine,
            this.toolStripButtonSubscript,
            this.toolStripButtonSuperscript,
            this.toolStripSeparator4,
            this.toolStripButtonAlignLeft,
            this.toolStripButtonAlignCenter,
            this.toolStripButtonAlignRight,
            this.toolStripSeparator5,
            this.toolStripButtonListBullets,
            this.toolStripButtonStrikethrough,
            this.toolStripButtonTextColor,
            this.toolStripComboBoxFontSize});
			this.toolStripFont.Location = new System.Drawing.Point(0, 0);
			this.toolStripFont.Name = "toolStripFont";
			this.toolStripFont.Size = new System.Drawing.Size(399, 26);
			this.toolStripFont.TabIndex = 3;
			this.toolStripFont.Text = "toolStripFont";
			this.toolStripFont.Visible = false;
			this.toolStripFont.LayoutCompleted += new System.EventHandler(this.toolStripFont_LayoutCompleted);
			// 
			// toolStripButtonBold
			// 
			this.toolStripButtonBold.CheckOnClick = true;
			this.toolStripButtonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonBold.Image = global::FastnotePlus.Properties.Resources.text_bold;
			this.toolStripButtonBold.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBold.Name = "toolStripButtonBold";
			this.toolStripButtonBold.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonBold.Text = "Bold";
			this.toolStripButtonBold.ToolTipText = "太字";
			this.toolStripButtonBold.Click += new System.EventHandler(this.toolStripButtonBold_Click);
			// 
			// toolStripButtonItalic
			// 
			this.toolStripButtonItalic.CheckOnClick = true;
			this.toolStripButtonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonItalic.Image = global::FastnotePlus.Properties.Resources.text_italic;
			this.toolStripButtonItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonItalic.Name = "toolStripButtonItalic";
			this.toolStripButtonItalic.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonItalic.Text = "Italic";
			this.toolStripButtonItalic.ToolTipText = "斜体";
			this.toolStripButtonItalic.Click += new System.EventHandler(this.toolStripButtonItalic_Click);
			// 
			// toolStripButtonUnderLine
			// 
			this.toolStripButtonUnderLine.CheckOnClick = true;
			this.toolStripButtonUnderLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUnderLine.Image = global::FastnotePlus.Properties.Resources.text_underline;
			this.toolStripButtonUnderLine.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUnderLine.Name = "toolStripButtonUnderLine";
			this.toolStripButtonUnderLine.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonUnderLine.Text = "UnderLine";
			this.toolStripButtonUnderLine.ToolTipText = "アンダーライン";
			this.toolStripButtonUnderLine.Click += new System.EventHandler(this.toolStripButtonUnderLine_Click);
			// 
			// toolStripButtonSubscript
			// 
			this.toolStripButtonSubscript.CheckOnClick = true;
			this.toolStripButtonSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSubscript.Image = global::FastnotePlus.Properties.Resources.text_subscript;
			this.toolStripButtonSubscript.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSubscript.Name = "toolStripButtonSubscript";
			this.toolStripButtonSubscript.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonSubscript.Text = "toolStripButtonSubscript";
			this.toolStripButtonSubscript.ToolTipText = "下付き文字";
			this.toolStripButtonSubscript.Click += new System.EventHandler(this.toolStripButtonSubscript_Click);
			// 
			// toolStripButtonSuperscript
			// 
			this.toolStripButtonSuperscript.CheckOnClick = true;
			this.toolStripButtonSuperscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSuperscript.Image = global::FastnotePlus.Properties.Resources.text_superscript;
			this.toolStripButtonSuperscript.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSuperscript.Name = "toolStripButtonSuperscript";
			this.toolStripButtonSuperscript.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonSuperscript.Text = "toolStripButtonSuperscript";
			this.toolStripButtonSuperscript.ToolTipText = "上付き文字";
			this.toolStripButtonSuperscript.Click += new System.EventHandler(this.toolStripButtonSuperscript_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
			// 
			// toolStripButtonAlignLeft
			// 
			this.toolStripButtonAlignLeft.CheckOnClick = true;
			this.toolStripButtonAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAlignLeft.Image = global::FastnotePlus.Properties.Resources.text_align_left;
			this.toolStripButtonAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAlignLeft.Name = "toolStripButtonAlignLeft";
			this.toolStripButtonAlignLeft.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonAlignLeft.Text = "AlignLeft";
			this.toolStripButtonAlignLeft.ToolTipText = "左寄せ";
			this.toolStripButtonAlignLeft.Click += new System.EventHandler(this.toolStripButtonAlignLeft_Click);
			// 
			// toolStripButtonAlignCenter
			// 
			this.toolStripButtonAlignCenter.CheckOnClick = true;
			this.toolStripButtonAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAlignCenter.Image = global::FastnotePlus.Properties.Resources.text_align_center;
			this.toolStripButtonAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAlignCenter.Name = "toolStripButtonAlignCenter";
			this.toolStripButtonAlignCenter.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonAlignCenter.Text = "AlignCenter";
			this.toolStripButtonAlignCenter.ToolTipText = "中央寄せ";
			this.toolStripButtonAlignCenter.Click += new System.EventHandler(this.toolStripButtonAlignCenter_Click);
			// 
			// toolStripButtonAlignRight
			// 
			this.toolStripButtonAlignRight.CheckOnClick = true;
			this.toolStripButtonAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAlignRight.Image = global::FastnotePlus.Properties.Resources.text_align_right;
			this.toolStripButtonAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAlignRight.Name = "toolStripButtonAlignRight";
			this.toolStripButtonAlignRight.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonAlignRight.Text = "AlignRight";
			this.toolStripButtonAlignRight.ToolTipText = "右寄せ";
			this.toolStripButtonAlignRight.Click += new System.EventHandler(this.toolStripButtonAlignRight_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 26);
			// 
			// toolStripButtonListBullets
			// 
			this.toolStripButtonListBullets.CheckOnClick = true;
			this.toolStripButtonListBullets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonListBullets.Image = global::FastnotePlus.Properties.Resources.text_list_bullets;
			this.toolStripButtonListBullets.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonListBullets.Name = "toolStripButtonListBullets";
			this.toolStripButtonListBullets.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonListBullets.Text = "ListBullets";
			this.toolStripButtonListBullets.ToolTipText = "リスト化";
			this.toolStripButtonListBullets.Click += new System.EventHandler(this.toolStripButtonListBullets_Click);
			// 
			// toolStripButtonStrikethrough
			// 
			this.toolStripButtonStrikethrough.CheckOnClick = true;
			this.toolStripButtonStrikethrough.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonStrikethrough.Image = global::FastnotePlus.Properties.Resources.text_strikethrough;
			this.toolStripButtonStrikethrough.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonStrikethrough.Name = "toolStripButtonStrikethrough";
			this.toolStripButtonStrikethrough.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonStrikethrough.Text = "Strikethrough";
			this.toolStripButtonStrikethrough.ToolTipText = "打ち消し";
			this.toolStripButtonStrikethrough.Click += new System.EventHandler(this.toolStripButtonStrikethrough_Click);
			// 
			// toolStripButtonTextColor
			// 
			this.toolStripButtonTextColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTextColor.Image = global::FastnotePlus.Properties.Resources.color_swatch;
			this.toolStripButtonTextColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTextColor.Name = "toolStripButtonTextColor";
			this.toolStripButtonTextColor.Size = new System.Drawing.Size(23, 23);
			this.toolStripButtonTextColor.Text = "TextColor";
			this.toolStripButtonTextColor.ToolTipText = "フォントカラー";
			this.toolStripButtonTextColor.Click += new System.EventHandler(this.toolStripButtonTextColor_Click);
			// 
			// toolStripComboBoxFontSize
			// 
			this.toolStripComboBoxFontSize.AutoSize = false;
			this.toolStripComboBoxFontSize.DropDownHeight = 138;
			this.toolStripComboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxFontSize.IntegralHeight = false;
			this.toolStripComboBoxFontSize.Items.AddRange(new object[] {
            "4",
            "6",
            "8",
            "9",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30",
            "32",
            "34",
            "36",
            "38",
            "40"});
			this.toolStripComboBoxFontSize.Name = "toolStripComboBoxFontSize";
			this.toolStripComboBoxFontSize.Size = new System.Drawing.Size(48, 26);
			this.toolStripComboBoxFontSize.ToolTipText = "フォントサイズ";
			this.toolStripComboBoxFontSize.DropDownClosed += new System.EventHandler(this.toolStripComboBoxFontSize_DropDownClosed);
			// 
			// textBoxBody
			// 
			this.textBoxBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxBody.Location = new System.Drawing.Point(0, 0);
			this.textBoxBody.Multiline = true;
			this.textBoxBody.Name = "textBoxBody";
			this.textBoxBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxBody.Size = new System.Drawing.Size(399, 138);
			this.textBoxBody.TabIndex = 0;
			// 
			// backgroundWorkerToEvernote
			// 
			this.backgroundWorkerToEvernote.WorkerReportsProgress = true;
			this.backgroundWorkerToEvernote.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerToEvernote_DoWork);
			this.backgroundWorkerToEvernote.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerToEvernote_ProgressChanged);
			this.backgroundWorkerToEvernote.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerToEvernote_RunWorkerCompleted);
			// 
			// timerClearLabel
			// 
			this.timerClearLabel.Interval = 3000;
			this.timerClearLabel.Tick += new System.EventHandler(this.timerClearLabel_Tick);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 162);
			this.Controls.Add(this.toolStripFont);
			this.Controls.Add(this.textBoxBody);
			this.Controls.Add(this.buttonSendToEvernote);
			this.Controls.Add(this.toolStripBottom);
			this.Controls.Add(this.richTextBoxBody);
			this.Name = "FormMain";
			this.Text = "to Evernote";
			this.Activated += new System.EventHandler(this.FormMain_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.toolStripBottom.ResumeLayout(false);
			this.toolStripBottom.PerformLayout();
			this.contextMenuStripTextEdit.ResumeLayout(false);
			this.toolStripFont.ResumeLayout(false);
			this.toolStripFont.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

using CCWin.SkinClass;
using CCWin.SkinControl;
using System.Drawing;
using System.Windows.Forms;

namespace Telmelia
{
	partial class Form1
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			button1 = new Button();
			label6 = new Label();
			label7 = new Label();
			axPlayer1 = new AxAPlayer3Lib.AxPlayer();
			label8 = new Label();
			label9 = new Label();
			timer1 = new System.Windows.Forms.Timer(components);
			skinContextMenuStrip1 = new SkinContextMenuStrip();
			添加ToolStripMenuItem = new ToolStripMenuItem();
			删除ToolStripMenuItem = new ToolStripMenuItem();
			修改此项ToolStripMenuItem = new ToolStripMenuItem();
			属性ToolStripMenuItem = new ToolStripMenuItem();
			skinListBox1 = new SkinListBox();
			button9 = new Button();
			button10 = new Button();
			lrcshow = new Label();
			label10 = new Label();
			button14 = new Button();
			button13 = new Button();
			button12 = new Button();
			button8 = new Button();
			button11 = new Button();
			skinTrackBar2 = new SkinTrackBar();
			button6 = new Button();
			button5 = new Button();
			button4 = new Button();
			button3 = new Button();
			button2 = new Button();
			button7 = new Button();
			skinTrackBar1 = new SkinTrackBar();
			skinContextMenuStrip2 = new SkinContextMenuStrip();
			toolStripMenuItem1 = new ToolStripMenuItem();
			打开文件ToolStripMenuItem = new ToolStripMenuItem();
			打开BTToolStripMenuItem = new ToolStripMenuItem();
			打开urlToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			toolStripMenuItem2 = new ToolStripMenuItem();
			toolStripMenuItem3 = new ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)axPlayer1).BeginInit();
			skinContextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)skinTrackBar2).BeginInit();
			((System.ComponentModel.ISupportInitialize)skinTrackBar1).BeginInit();
			skinContextMenuStrip2.SuspendLayout();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoEllipsis = true;
			label1.BackColor = Color.FromArgb(64, 64, 64);
			label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			label1.ForeColor = Color.White;
			label1.Location = new Point(0, 0);
			label1.Name = "label1";
			label1.Size = new Size(933, 28);
			label1.TabIndex = 0;
			label1.Text = "    Selsanix player";
			label1.TextAlign = ContentAlignment.MiddleLeft;
			label1.MouseDown += label1_MouseDown;
			// 
			// label2
			// 
			label2.AutoEllipsis = true;
			label2.BackColor = Color.FromArgb(45, 45, 45);
			label2.Location = new Point(0, 0);
			label2.Name = "label2";
			label2.Size = new Size(1, 539);
			label2.TabIndex = 1;
			// 
			// label3
			// 
			label3.AutoEllipsis = true;
			label3.BackColor = Color.FromArgb(45, 45, 45);
			label3.Location = new Point(933, 0);
			label3.Name = "label3";
			label3.Size = new Size(1, 539);
			label3.TabIndex = 2;
			// 
			// label4
			// 
			label4.AutoEllipsis = true;
			label4.BackColor = Color.FromArgb(45, 45, 45);
			label4.Location = new Point(0, 0);
			label4.Name = "label4";
			label4.Size = new Size(934, 1);
			label4.TabIndex = 3;
			// 
			// label5
			// 
			label5.AutoEllipsis = true;
			label5.BackColor = Color.FromArgb(45, 45, 45);
			label5.Location = new Point(0, 538);
			label5.Name = "label5";
			label5.Size = new Size(934, 1);
			label5.TabIndex = 4;
			// 
			// button1
			// 
			button1.BackColor = Color.FromArgb(64, 64, 64);
			button1.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
			button1.FlatAppearance.BorderSize = 0;
			button1.FlatStyle = FlatStyle.Flat;
			button1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
			button1.ForeColor = Color.White;
			button1.Location = new Point(888, 1);
			button1.Name = "button1";
			button1.Size = new Size(45, 27);
			button1.TabIndex = 5;
			button1.Text = "×";
			button1.UseVisualStyleBackColor = false;
			button1.Click += button1_Click;
			button1.MouseEnter += button1_MouseEnter;
			button1.MouseLeave += button1_MouseLeave;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.BackColor = Color.FromArgb(64, 64, 64);
			label6.Location = new Point(544, 134);
			label6.Name = "label6";
			label6.Size = new Size(0, 12);
			label6.TabIndex = 6;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.BackColor = Color.FromArgb(79, 79, 79);
			label7.Location = new Point(467, 263);
			label7.Name = "label7";
			label7.Size = new Size(0, 12);
			label7.TabIndex = 7;
			// 
			// axPlayer1
			// 
			axPlayer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			axPlayer1.Enabled = true;
			axPlayer1.Location = new Point(1, 28);
			axPlayer1.Name = "axPlayer1";
			axPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPlayer1.OcxState")));
			axPlayer1.Size = new Size(932, 449);
			axPlayer1.TabIndex = 8;
			axPlayer1.OnMessage += axPlayer1_OnMessage;
			axPlayer1.OnStateChanged += axPlayer1_OnStateChanged;
			axPlayer1.OnOpenSucceeded += axPlayer1_OnOpenSucceeded;
			axPlayer1.OnVideoSizeChanged += axPlayer1_OnVideoSizeChanged;
			axPlayer1.PreviewKeyDown += axPlayer1_PreviewKeyDown;
			// 
			// label8
			// 
			label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			label8.AutoSize = true;
			label8.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			label8.ForeColor = Color.White;
			label8.Location = new Point(866, 498);
			label8.Name = "label8";
			label8.Size = new Size(56, 17);
			label8.TabIndex = 17;
			label8.Text = "00:00:00";
			// 
			// label9
			// 
			label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label9.AutoSize = true;
			label9.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			label9.ForeColor = Color.White;
			label9.Location = new Point(12, 498);
			label9.Name = "label9";
			label9.Size = new Size(56, 17);
			label9.TabIndex = 16;
			label9.Text = "00:00:00";
			// 
			// timer1
			// 
			timer1.Enabled = true;
			timer1.Interval = 200;
			timer1.Tick += timer1_Tick;
			// 
			// skinContextMenuStrip1
			// 
			skinContextMenuStrip1.Arrow = Color.White;
			skinContextMenuStrip1.Back = Color.FromArgb(30, 30, 30);
			skinContextMenuStrip1.BackRadius = 4;
			skinContextMenuStrip1.Base = Color.FromArgb(105, 200, 254);
			skinContextMenuStrip1.DropDownImageSeparator = Color.FromArgb(64, 64, 64);
			skinContextMenuStrip1.Fore = Color.White;
			skinContextMenuStrip1.HoverFore = Color.White;
			skinContextMenuStrip1.ItemAnamorphosis = false;
			skinContextMenuStrip1.ItemBorder = Color.FromArgb(60, 148, 212);
			skinContextMenuStrip1.ItemBorderShow = false;
			skinContextMenuStrip1.ItemHover = Color.FromArgb(60, 60, 60);
			skinContextMenuStrip1.ItemPressed = Color.FromArgb(60, 60, 60);
			skinContextMenuStrip1.ItemRadius = 1;
			skinContextMenuStrip1.ItemRadiusStyle = RoundStyle.All;
			skinContextMenuStrip1.Items.AddRange(new ToolStripItem[] { 添加ToolStripMenuItem, 删除ToolStripMenuItem, 修改此项ToolStripMenuItem, 属性ToolStripMenuItem });
			skinContextMenuStrip1.ItemSplitter = Color.FromArgb(60, 148, 212);
			skinContextMenuStrip1.Name = "skinContextMenuStrip1";
			skinContextMenuStrip1.RadiusStyle = RoundStyle.All;
			skinContextMenuStrip1.Size = new Size(125, 92);
			skinContextMenuStrip1.SkinAllColor = true;
			skinContextMenuStrip1.TitleAnamorphosis = false;
			skinContextMenuStrip1.TitleColor = Color.FromArgb(30, 30, 30);
			skinContextMenuStrip1.TitleRadius = 4;
			skinContextMenuStrip1.TitleRadiusStyle = RoundStyle.All;
			// 
			// 添加ToolStripMenuItem
			// 
			添加ToolStripMenuItem.Name = "添加ToolStripMenuItem";
			添加ToolStripMenuItem.Size = new Size(124, 22);
			添加ToolStripMenuItem.Text = "添加项";
			添加ToolStripMenuItem.Click += 添加ToolStripMenuItem_Click;
			// 
			// 删除ToolStripMenuItem
			// 
			删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
			删除ToolStripMenuItem.Size = new Size(124, 22);
			删除ToolStripMenuItem.Text = "删除此项";
			删除ToolStripMenuItem.Click += 删除ToolStripMenuItem_Click;
			// 
			// 修改此项ToolStripMenuItem
			// 
			修改此项ToolStripMenuItem.Name = "修改此项ToolStripMenuItem";
			修改此项ToolStripMenuItem.Size = new Size(124, 22);
			修改此项ToolStripMenuItem.Text = "修改此项";
			修改此项ToolStripMenuItem.Click += 修改此项ToolStripMenuItem_Click;
			// 
			// 属性ToolStripMenuItem
			// 
			属性ToolStripMenuItem.Name = "属性ToolStripMenuItem";
			属性ToolStripMenuItem.Size = new Size(124, 22);
			属性ToolStripMenuItem.Text = "属性";
			属性ToolStripMenuItem.Click += 属性ToolStripMenuItem_Click;
			// 
			// skinListBox1
			// 
			skinListBox1.AllowDrop = true;
			skinListBox1.Back = null;
			skinListBox1.BackColor = Color.FromArgb(64, 64, 64);
			skinListBox1.BorderStyle = BorderStyle.None;
			skinListBox1.ContextMenuStrip = skinContextMenuStrip1;
			skinListBox1.DrawMode = DrawMode.OwnerDrawFixed;
			skinListBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			skinListBox1.ForeColor = Color.White;
			skinListBox1.FormattingEnabled = true;
			skinListBox1.IntegralHeight = false;
			skinListBox1.ItemBorderVisble = false;
			skinListBox1.ItemGlassVisble = false;
			skinListBox1.ItemHeight = 25;
			skinListBox1.Location = new Point(663, 28);
			skinListBox1.MouseColor = Color.FromArgb(64, 64, 64);
			skinListBox1.Name = "skinListBox1";
			skinListBox1.RowBackColor1 = Color.FromArgb(64, 64, 64);
			skinListBox1.RowBackColor2 = Color.FromArgb(64, 64, 64);
			skinListBox1.SelectedColor = Color.FromArgb(85, 85, 85);
			skinListBox1.Size = new Size(270, 449);
			skinListBox1.Sorted = true;
			skinListBox1.TabIndex = 22;
			skinListBox1.Visible = false;
			skinListBox1.SelectedIndexChanged += skinListBox1_SelectedIndexChanged;
			skinListBox1.DragDrop += skinListBox1_DragDrop;
			skinListBox1.DragEnter += skinListBox1_DragEnter;
			// 
			// button9
			// 
			button9.BackColor = Color.FromArgb(64, 64, 64);
			button9.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
			button9.FlatAppearance.BorderSize = 0;
			button9.FlatStyle = FlatStyle.Flat;
			button9.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
			button9.ForeColor = Color.White;
			button9.Location = new Point(840, 1);
			button9.Name = "button9";
			button9.Size = new Size(45, 27);
			button9.TabIndex = 23;
			button9.Text = "□";
			button9.UseVisualStyleBackColor = false;
			button9.Click += button9_Click;
			// 
			// button10
			// 
			button10.BackColor = Color.FromArgb(64, 64, 64);
			button10.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
			button10.FlatAppearance.BorderSize = 0;
			button10.FlatStyle = FlatStyle.Flat;
			button10.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
			button10.ForeColor = Color.White;
			button10.Location = new Point(792, 1);
			button10.Name = "button10";
			button10.Size = new Size(45, 27);
			button10.TabIndex = 24;
			button10.Text = "-";
			button10.UseVisualStyleBackColor = false;
			button10.Click += button10_Click;
			// 
			// lrcshow
			// 
			lrcshow.AutoEllipsis = true;
			lrcshow.BackColor = Color.FromArgb(35, 35, 35);
			lrcshow.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
			lrcshow.ForeColor = Color.White;
			lrcshow.Location = new Point(157, 341);
			lrcshow.Name = "lrcshow";
			lrcshow.Size = new Size(618, 88);
			lrcshow.TabIndex = 26;
			lrcshow.TextAlign = ContentAlignment.MiddleCenter;
			lrcshow.Visible = false;
			// 
			// label10
			// 
			label10.AutoEllipsis = true;
			label10.BackColor = Color.FromArgb(45, 45, 45);
			label10.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
			label10.ForeColor = Color.White;
			label10.Location = new Point(1, 478);
			label10.Name = "label10";
			label10.Size = new Size(932, 59);
			label10.TabIndex = 27;
			label10.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// button14
			// 
			button14.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button14.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button14.FlatAppearance.BorderSize = 0;
			button14.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button14.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button14.FlatStyle = FlatStyle.Flat;
			button14.Image = global::Telmelia.Properties.Resources.List_order;
			button14.Location = new Point(275, 501);
			button14.Name = "button14";
			button14.Size = new Size(30, 30);
			button14.TabIndex = 30;
			button14.UseVisualStyleBackColor = true;
			button14.Click += button14_Click;
			// 
			// button13
			// 
			button13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			button13.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button13.FlatAppearance.BorderSize = 0;
			button13.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button13.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button13.FlatStyle = FlatStyle.Flat;
			button13.Image = global::Telmelia.Properties.Resources._27;
			button13.Location = new Point(139, 497);
			button13.Name = "button13";
			button13.Size = new Size(36, 36);
			button13.TabIndex = 29;
			button13.UseVisualStyleBackColor = true;
			button13.Click += button13_Click;
			button13.MouseEnter += button13_MouseEnter;
			button13.MouseLeave += button13_MouseLeave;
			// 
			// button12
			// 
			button12.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			button12.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button12.FlatAppearance.BorderSize = 0;
			button12.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button12.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button12.FlatStyle = FlatStyle.Flat;
			button12.Image = global::Telmelia.Properties.Resources._26;
			button12.Location = new Point(97, 498);
			button12.Name = "button12";
			button12.Size = new Size(36, 36);
			button12.TabIndex = 28;
			button12.UseVisualStyleBackColor = true;
			button12.Click += button12_Click;
			button12.MouseEnter += button12_MouseEnter;
			button12.MouseLeave += button12_MouseLeave;
			// 
			// button8
			// 
			button8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			button8.BackColor = Color.FromArgb(64, 64, 64);
			button8.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
			button8.FlatAppearance.BorderSize = 0;
			button8.FlatAppearance.MouseDownBackColor = Color.FromArgb(64, 64, 64);
			button8.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 64, 64);
			button8.FlatStyle = FlatStyle.Flat;
			button8.Image = global::Telmelia.Properties.Resources.展开;
			button8.Location = new Point(898, 194);
			button8.Name = "button8";
			button8.Size = new Size(35, 35);
			button8.TabIndex = 20;
			button8.UseVisualStyleBackColor = true;
			button8.Click += button8_Click;
			button8.MouseEnter += button8_MouseEnter;
			button8.MouseLeave += button8_MouseLeave;
			// 
			// button11
			// 
			button11.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button11.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button11.FlatAppearance.BorderSize = 0;
			button11.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button11.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button11.FlatStyle = FlatStyle.Flat;
			button11.Image = global::Telmelia.Properties.Resources._18;
			button11.Location = new Point(792, 498);
			button11.Name = "button11";
			button11.Size = new Size(36, 36);
			button11.TabIndex = 25;
			button11.UseVisualStyleBackColor = true;
			button11.Click += button11_Click;
			button11.MouseEnter += button11_MouseEnter;
			button11.MouseLeave += button11_MouseLeave;
			// 
			// skinTrackBar2
			// 
			skinTrackBar2.AutoSize = false;
			skinTrackBar2.BackColor = Color.Transparent;
			skinTrackBar2.Bar = ((System.Drawing.Image)resources.GetObject("skinTrackBar2.Bar"));
			skinTrackBar2.BarStyle = HSLTrackBarStyle.CustomImage;
			skinTrackBar2.BaseColor = Color.Gray;
			skinTrackBar2.Location = new Point(629, 514);
			skinTrackBar2.Name = "skinTrackBar2";
			skinTrackBar2.Size = new Size(120, 6);
			skinTrackBar2.TabIndex = 18;
			skinTrackBar2.TickStyle = TickStyle.None;
			skinTrackBar2.Track = ((System.Drawing.Image)resources.GetObject("skinTrackBar2.Track"));
			skinTrackBar2.ValueChanged += skinTrackBar2_ValueChanged;
			// 
			// button6
			// 
			button6.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button6.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button6.FlatAppearance.BorderSize = 0;
			button6.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button6.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button6.FlatStyle = FlatStyle.Flat;
			button6.Image = global::Telmelia.Properties.Resources._24;
			button6.Location = new Point(588, 498);
			button6.Name = "button6";
			button6.Size = new Size(35, 35);
			button6.TabIndex = 15;
			button6.UseVisualStyleBackColor = true;
			button6.Click += button6_Click;
			button6.MouseEnter += button6_MouseEnter;
			button6.MouseLeave += button6_MouseLeave;
			// 
			// button5
			// 
			button5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button5.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button5.FlatAppearance.BorderSize = 0;
			button5.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button5.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button5.FlatStyle = FlatStyle.Flat;
			button5.Image = global::Telmelia.Properties.Resources._1;
			button5.Location = new Point(321, 498);
			button5.Name = "button5";
			button5.Size = new Size(35, 35);
			button5.TabIndex = 14;
			button5.UseVisualStyleBackColor = true;
			button5.Click += button5_Click;
			button5.MouseEnter += button5_MouseEnter;
			button5.MouseLeave += button5_MouseLeave;
			// 
			// button4
			// 
			button4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button4.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button4.FlatAppearance.BorderSize = 0;
			button4.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button4.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button4.FlatStyle = FlatStyle.Flat;
			button4.Image = global::Telmelia.Properties.Resources._10;
			button4.Location = new Point(493, 498);
			button4.Name = "button4";
			button4.Size = new Size(35, 35);
			button4.TabIndex = 13;
			button4.UseVisualStyleBackColor = true;
			button4.Click += button4_Click;
			button4.MouseEnter += button4_MouseEnter;
			button4.MouseLeave += button4_MouseLeave;
			// 
			// button3
			// 
			button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button3.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button3.FlatAppearance.BorderSize = 0;
			button3.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button3.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button3.FlatStyle = FlatStyle.Flat;
			button3.Image = global::Telmelia.Properties.Resources._7;
			button3.Location = new Point(373, 498);
			button3.Name = "button3";
			button3.Size = new Size(35, 35);
			button3.TabIndex = 12;
			button3.UseVisualStyleBackColor = true;
			button3.Click += button3_Click;
			button3.MouseEnter += button3_MouseEnter;
			button3.MouseLeave += button3_MouseLeave;
			// 
			// button2
			// 
			button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button2.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button2.FlatAppearance.BorderSize = 0;
			button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button2.FlatStyle = FlatStyle.Flat;
			button2.Image = global::Telmelia.Properties.Resources._21;
			button2.Location = new Point(431, 498);
			button2.Name = "button2";
			button2.Size = new Size(36, 36);
			button2.TabIndex = 11;
			button2.UseVisualStyleBackColor = true;
			button2.Click += button2_Click;
			button2.MouseEnter += button2_MouseEnter;
			button2.MouseLeave += button2_MouseLeave;
			// 
			// button7
			// 
			button7.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button7.FlatAppearance.BorderColor = Color.FromArgb(45, 45, 45);
			button7.FlatAppearance.BorderSize = 0;
			button7.FlatAppearance.MouseDownBackColor = Color.FromArgb(45, 45, 45);
			button7.FlatAppearance.MouseOverBackColor = Color.FromArgb(45, 45, 45);
			button7.FlatStyle = FlatStyle.Flat;
			button7.Image = global::Telmelia.Properties.Resources._13;
			button7.Location = new Point(543, 498);
			button7.Name = "button7";
			button7.Size = new Size(35, 35);
			button7.TabIndex = 10;
			button7.UseVisualStyleBackColor = true;
			button7.Click += button7_Click;
			button7.MouseEnter += button7_MouseEnter;
			button7.MouseLeave += button7_MouseLeave;
			// 
			// skinTrackBar1
			// 
			skinTrackBar1.AutoSize = false;
			skinTrackBar1.BackColor = Color.Transparent;
			skinTrackBar1.Bar = ((System.Drawing.Image)resources.GetObject("skinTrackBar1.Bar"));
			skinTrackBar1.BarStyle = HSLTrackBarStyle.CustomImage;
			skinTrackBar1.BaseColor = Color.Gray;
			skinTrackBar1.Location = new Point(12, 486);
			skinTrackBar1.Name = "skinTrackBar1";
			skinTrackBar1.Size = new Size(910, 6);
			skinTrackBar1.TabIndex = 9;
			skinTrackBar1.TickStyle = TickStyle.None;
			skinTrackBar1.Track = ((System.Drawing.Image)resources.GetObject("skinTrackBar1.Track"));
			skinTrackBar1.Scroll += skinTrackBar1_Scroll;
			skinTrackBar1.MouseDown += skinTrackBar1_MouseDown;
			// 
			// skinContextMenuStrip2
			// 
			skinContextMenuStrip2.Arrow = Color.White;
			skinContextMenuStrip2.Back = Color.FromArgb(30, 30, 30);
			skinContextMenuStrip2.BackRadius = 4;
			skinContextMenuStrip2.Base = Color.FromArgb(105, 200, 254);
			skinContextMenuStrip2.DropDownImageSeparator = Color.FromArgb(64, 64, 64);
			skinContextMenuStrip2.Fore = Color.White;
			skinContextMenuStrip2.HoverFore = Color.White;
			skinContextMenuStrip2.ItemAnamorphosis = false;
			skinContextMenuStrip2.ItemBorder = Color.FromArgb(60, 148, 212);
			skinContextMenuStrip2.ItemBorderShow = false;
			skinContextMenuStrip2.ItemHover = Color.FromArgb(60, 60, 60);
			skinContextMenuStrip2.ItemPressed = Color.FromArgb(60, 60, 60);
			skinContextMenuStrip2.ItemRadius = 1;
			skinContextMenuStrip2.ItemRadiusStyle = RoundStyle.All;
			skinContextMenuStrip2.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripSeparator1, toolStripMenuItem2, toolStripMenuItem3 });
			skinContextMenuStrip2.ItemSplitter = Color.FromArgb(60, 148, 212);
			skinContextMenuStrip2.Name = "skinContextMenuStrip1";
			skinContextMenuStrip2.RadiusStyle = RoundStyle.All;
			skinContextMenuStrip2.Size = new Size(125, 76);
			skinContextMenuStrip2.SkinAllColor = true;
			skinContextMenuStrip2.TitleAnamorphosis = false;
			skinContextMenuStrip2.TitleColor = Color.FromArgb(30, 30, 30);
			skinContextMenuStrip2.TitleRadius = 4;
			skinContextMenuStrip2.TitleRadiusStyle = RoundStyle.All;
			// 
			// toolStripMenuItem1
			// 
			toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { 打开文件ToolStripMenuItem, 打开BTToolStripMenuItem, 打开urlToolStripMenuItem });
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new Size(124, 22);
			toolStripMenuItem1.Text = "打开";
			// 
			// 打开文件ToolStripMenuItem
			// 
			打开文件ToolStripMenuItem.Name = "打开文件ToolStripMenuItem";
			打开文件ToolStripMenuItem.Size = new Size(124, 22);
			打开文件ToolStripMenuItem.Text = "打开文件";
			打开文件ToolStripMenuItem.Click += 打开文件ToolStripMenuItem_Click;
			// 
			// 打开BTToolStripMenuItem
			// 
			打开BTToolStripMenuItem.Name = "打开BTToolStripMenuItem";
			打开BTToolStripMenuItem.Size = new Size(124, 22);
			打开BTToolStripMenuItem.Text = "打开BT";
			打开BTToolStripMenuItem.Click += 打开BTToolStripMenuItem_Click;
			// 
			// 打开urlToolStripMenuItem
			// 
			打开urlToolStripMenuItem.Name = "打开urlToolStripMenuItem";
			打开urlToolStripMenuItem.Size = new Size(124, 22);
			打开urlToolStripMenuItem.Text = "打开url";
			打开urlToolStripMenuItem.Click += 打开urlToolStripMenuItem_Click;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(121, 6);
			// 
			// toolStripMenuItem2
			// 
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Size = new Size(124, 22);
			toolStripMenuItem2.Text = "设置";
			toolStripMenuItem2.Click += toolStripMenuItem2_Click;
			// 
			// toolStripMenuItem3
			// 
			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new Size(124, 22);
			toolStripMenuItem3.Text = "保存截图";
			toolStripMenuItem3.Click += toolStripMenuItem3_Click;
			// 
			// Form1
			// 
			AllowDrop = true;
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.FromArgb(45, 45, 45);
			ClientSize = new Size(934, 539);
			Controls.Add(button14);
			Controls.Add(button13);
			Controls.Add(button12);
			Controls.Add(button8);
			Controls.Add(button11);
			Controls.Add(button10);
			Controls.Add(button9);
			Controls.Add(skinListBox1);
			Controls.Add(skinTrackBar2);
			Controls.Add(label8);
			Controls.Add(label9);
			Controls.Add(button6);
			Controls.Add(button5);
			Controls.Add(button4);
			Controls.Add(button3);
			Controls.Add(button2);
			Controls.Add(button7);
			Controls.Add(skinTrackBar1);
			Controls.Add(label7);
			Controls.Add(label6);
			Controls.Add(button1);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(label10);
			Controls.Add(lrcshow);
			Controls.Add(axPlayer1);
			FormBorderStyle = FormBorderStyle.None;
			Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
			Name = "Form1";
			Text = "Selsanix player";
			FormClosing += Form1_FormClosing;
			Load += Form1_Load;
			Shown += Form1_Shown;
			SizeChanged += Form1_SizeChanged;
			DragDrop += Form1_DragDrop;
			DragEnter += Form1_DragEnter;
			((System.ComponentModel.ISupportInitialize)axPlayer1).EndInit();
			skinContextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)skinTrackBar2).EndInit();
			((System.ComponentModel.ISupportInitialize)skinTrackBar1).EndInit();
			skinContextMenuStrip2.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Button button1;
		private Label label6;
		private Label label7;
		private SkinTrackBar skinTrackBar1;
		private Button button5;
		private Button button4;
		private Button button3;
		private Button button2;
		private Button button7;
		private Label label8;
		private Label label9;
		private System.Windows.Forms.Timer timer1;
		private Button button8;
		private SkinContextMenuStrip skinContextMenuStrip1;
		private ToolStripMenuItem 添加ToolStripMenuItem;
		private ToolStripMenuItem 删除ToolStripMenuItem;
		private SkinListBox skinListBox1;
		private Button button9;
		private Button button10;
		private Button button11;
		private ToolStripMenuItem 修改此项ToolStripMenuItem;
		private Label lrcshow;
		private ToolStripMenuItem 属性ToolStripMenuItem;
		private Label label10;
		private Button button12;
		private Button button13;
		public SkinTrackBar skinTrackBar2;
		public Button button6;
		public AxAPlayer3Lib.AxPlayer axPlayer1;
		private Button button14;
		private SkinContextMenuStrip skinContextMenuStrip2;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem 打开文件ToolStripMenuItem;
		private ToolStripMenuItem 打开BTToolStripMenuItem;
		private ToolStripMenuItem 打开urlToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem3;

		#endregion Windows 窗体设计器生成的代码
	}
}

/*
 * A Windows Forms demo that drives a native SMS interface through the static members of include.
 * The left panel logs in and out. The tabs send messages in six ways, and the bottom controls
 * query a message's status and change the password. Each handler reads its text boxes, makes one
 * or a few include calls and turns the integer result into a message box. Zero or more means
 * success, and each negative code gets its own text, with -1 shown as not initialized, so
 * LinkUp_Click is meant to run first. The Ex tabs pass arrays of structures through unmanaged
 * memory and read them back for the IDs the native side fills in.
 */
namespace MySmsSdk
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class MySmsSdk : Form
    {
        private Button button1;
        private Button button2;
        private Container components = null;
        private Button Esc;
        private TabPage EX1;
        /// <summary>
        /// Holds only the key lSmsID. send_Click writes the ID from its send here and reads it back
        /// at its end to show in label13; no other handler touches it.
        /// </summary>
        private Hashtable htISmsID = new Hashtable();
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// Parsed as an int when connecting; text that does not parse stops the connect with a
        /// prompt.
        /// </summary>
        private TextBox lCorpID;
        private Button LinkUp;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Button btnEx;
        private Button btnEx2;
        TextBox pMsg;
        private TextBox pNewPasswd;
        private TextBox pNewPasswdToo;
        private TextBox pLoginName;
        private TextBox pMobile;
        private TextBox pMobileSend;
        private TextBox pMobileSend2;
        private TextBox pMsgSend;
        private TextBox pMsgSend2;
        TextBox pOldPasswd;
        TextBox pPasswd;
        TextBox pSendExNum;
        private TextBox pSendExNumSend2;
        TextBox pServer;
        private TextBox pTimer;
        /// <summary>
        /// Shows the available-message count after a connect attempt and after a successful
        /// send_Click, and a please-log-in text after disconnect.
        /// </summary>
        private Label SmsCount;
        private Button btnEx3;
        private TabPage Ex2;
        private TabPage Ex3;
        private TabPage SendOne;
        private TabPage SendThree;
        private TabPage SendTwo;
        private Button send;
        private Button send2;
        private Button send3;
        private TabControl tabControl1;
        private TextBox tbEx2;
        private TextBox tbEx3;
        private TextBox tbMsg;
        private TextBox tbTel;
        private TextBox tbx;
        private TextBox tbxEx2;
        private TextBox tbxEx3;
        /// <summary>
        /// Read only when connecting: if checked, Sms_UseGateway(1) runs just before Sms_Connect.
        /// </summary>
        private CheckBox cbxUseGateway;

        /// <summary>
        /// All controls and handler wiring come from InitializeComponent; nothing talks to the SMS
        /// interface until LinkUp is clicked.
        /// </summary>
        public MySmsSdk()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// components is disposed only when non-null; the controls themselves are disposed by the
        /// base class as children of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in pixel coordinates written in hex. In the login group, the four text
        /// boxes sit at y = 0x18, 0x38, 0x58 and 0x78, that is 24, 56, 88 and 120, 32 pixels apart,
        /// each beside a label at the same y. Layout is suspended on every container first and
        /// resumed at the end, so the many property changes are laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.pServer = new TextBox();
            this.lCorpID = new TextBox();
            this.pLoginName = new TextBox();
            this.pPasswd = new TextBox();
            this.LinkUp = new Button();
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cbxUseGateway = new CheckBox();
            this.Esc = new Button();
            this.groupBox2 = new GroupBox();
            this.label9 = new Label();
            this.pMsg = new TextBox();
            this.pTimer = new TextBox();
            this.pSendExNum = new TextBox();
            this.pMobile = new TextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.send3 = new Button();
            this.send2 = new Button();
            this.send = new Button();
            this.tabControl1 = new TabControl();
            this.SendOne = new TabPage();
            this.groupBox3 = new GroupBox();
            this.pMsgSend = new TextBox();
            this.pMobileSend = new TextBox();
            this.label11 = new Label();
            this.label14 = new Label();
            this.SendTwo = new TabPage();
            this.groupBox4 = new GroupBox();
            this.pMsgSend2 = new TextBox();
            this.pSendExNumSend2 = new TextBox();
            this.pMobileSend2 = new TextBox();
            this.label12 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.SendThree = new TabPage();
            this.EX1 = new TabPage();
            this.btnEx = new Button();
            this.tbMsg = new TextBox();
            this.tbTel = new TextBox();
            this.label21 = new Label();
            this.label20 = new Label();
            this.Ex2 = new TabPage();
            this.btnEx2 = new Button();
            this.tbxEx2 = new TextBox();
            this.tbEx2 = new TextBox();
            this.label22 = new Label();
            this.label23 = new Label();
            this.Ex3 = new TabPage();
            this.btnEx3 = new Button();
            this.tbxEx3 = new TextBox();
            this.tbEx3 = new TextBox();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label10 = new Label();
            this.SmsCount = new Label();
            this.button1 = new Button();
            this.tbx = new TextBox();
            this.label13 = new Label();
            this.groupBox5 = new GroupBox();
            this.pNewPasswdToo = new TextBox();
            this.label19 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.button2 = new Button();
            this.pNewPasswd = new TextBox();
            this.pOldPasswd = new TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SendOne.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SendTwo.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SendThree.SuspendLayout();
            this.EX1.SuspendLayout();
            this.Ex2.SuspendLayout();
            this.Ex3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            base.SuspendLayout();
            this.pServer.Location = new Point(0x58, 0x18);
            this.pServer.Name = "pServer";
            this.pServer.Size = new Size(0x60, 0x15);
            this.pServer.TabIndex = 0;
            this.pServer.Text = "www.sms-gateway.example";
            this.lCorpID.Location = new Point(0x58, 0x38);
            this.lCorpID.Name = "lCorpID";
            this.lCorpID.Size = new Size(0x60, 0x15);
            this.lCorpID.TabIndex = 1;
            this.lCorpID.Text = "100000";
            this.pLoginName.Location = new Point(0x58, 0x58);
            this.pLoginName.Name = "pLoginName";
            this.pLoginName.Size = new Size(0x60, 0x15);
            this.pLoginName.TabIndex = 2;
            this.pPasswd.Location = new Point(0x58, 0x78);
            this.pPasswd.Name = "pPasswd";
            this.pPasswd.PasswordChar = '*';
            this.pPasswd.Size = new Size(0x60, 0x15);
            this.pPasswd.TabIndex = 3;
            this.LinkUp.Location = new Point(0x28, 200);
            this.LinkUp.Name = "LinkUp";
            this.LinkUp.Size = new Size(0x68, 0x17);
            this.LinkUp.TabIndex = 4;
            this.LinkUp.Text = "连接";
            this.LinkUp.Click += new EventHandler(this.LinkUp_Click);
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pLoginName);
            this.groupBox1.Controls.Add(this.pPasswd);
            this.groupBox1.Controls.Add(this.LinkUp);
            this.groupBox1.Controls.Add(this.pServer);
            this.groupBox1.Controls.Add(this.lCorpID);
            this.groupBox1.Controls.Add(this.cbxUseGateway);
            this.groupBox1.Location = new Point(8, 0x10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(200, 0xe8);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "登  陆";
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(8, 0x78);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x38, 0x17);
            this.label4.TabIndex = 8;
            this.label4.Text = "密  码：";
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(8, 0x58);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x38, 0x17);
            this.label3.TabIndex = 7;
            this.label3.Text = "用户名：";
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(8, 0x38);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x38, 0x17);
            this.label2.TabIndex = 6;
            this.label2.Text = "企业ID：";
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(8, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x38, 0x17);
            this.label1.TabIndex = 5;
            this.label1.Text = "服务器：";
            this.cbxUseGateway.Location = new System.Drawing.Point(40, 0xA0);
            this.cbxUseGateway.Name = "cbxUseGateway";
            this.cbxUseGateway.Size = new System.Drawing.Size(0x68, 0x18);
            this.cbxUseGateway.TabIndex = 0x10;
            this.cbxUseGateway.Text = "使用超透网关";
            this.Esc.BackColor = Color.Transparent;
            this.Esc.Location = new Point(0x210, 0x178);
            this.Esc.Name = "Esc";
            this.Esc.Size = new Size(0x4b, 0x17);
            this.Esc.TabIndex = 6;
            this.Esc.Text = "退出";
            this.Esc.UseVisualStyleBackColor = false;
            this.Esc.Click += new EventHandler(this.Esc_Click);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.pMsg);
            this.groupBox2.Controls.Add(this.pTimer);
            this.groupBox2.Controls.Add(this.pSendExNum);
            this.groupBox2.Controls.Add(this.pMobile);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.send3);
            this.groupBox2.Location = new Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x178, 240);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "发送短信";
            this.label9.BackColor = Color.Transparent;
            this.label9.ForeColor = Color.Red;
            this.label9.ImageAlign = ContentAlignment.BottomLeft;
            this.label9.Location = new Point(0xd8, 0x40);
            this.label9.Name = "label9";
            this.label9.Size = new Size(160, 0x20);
            this.label9.TabIndex = 8;
            this.label9.Text = "eg：2006-12-12 09：10：00";
            this.pMsg.Location = new Point(80, 0x68);
            this.pMsg.Multiline = true;
            this.pMsg.Name = "pMsg";
            this.pMsg.Size = new Size(0xd0, 0x58);
            this.pMsg.TabIndex = 7;
            this.pTimer.Location = new Point(80, 0x40);
            this.pTimer.Name = "pTimer";
            this.pTimer.Size = new Size(0x88, 0x15);
            this.pTimer.TabIndex = 6;
            this.pSendExNum.Location = new Point(80, 40);
            this.pSendExNum.Name = "pSendExNum";
            this.pSendExNum.Size = new Size(0x88, 0x15);
            this.pSendExNum.TabIndex = 5;
            this.pMobile.Location = new Point(80, 0x10);
            this.pMobile.Name = "pMobile";
            this.pMobile.Size = new Size(0x88, 0x15);
            this.pMobile.TabIndex = 4;
            this.label8.BackColor = Color.Transparent;
            this.label8.Location = new Point(8, 0x70);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x48, 0x17);
            this.label8.TabIndex = 3;
            this.label8.Text = "短信内容：";
            this.label7.BackColor = Color.Transparent;
            this.label7.Location = new Point(8, 0x48);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x48, 0x17);
            this.label7.TabIndex = 2;
            this.label7.Text = "发送时间：";
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new Point(8, 0x30);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x48, 0x17);
            this.label6.TabIndex = 1;
            this.label6.Text = "拓展号码：";
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(8, 0x18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x48, 0x17);
            this.label5.TabIndex = 0;
            this.label5.Text = "手机号码：";
            this.send3.Font = new Font("宋体", 14.25f, FontStyle.Bold);
            this.send3.Location = new Point(0x88, 200);
            this.send3.Name = "send3";
            this.send3.Size = new Size(0x4b, 0x17);
            this.send3.TabIndex = 11;
            this.send3.Text = "发送";
            this.send3.Click += new EventHandler(this.send3_Click);
            this.send2.Font = new Font("宋体", 14.25f, FontStyle.Bold);
            this.send2.Location = new Point(0x88, 0xd0);
            this.send2.Name = "send2";
            this.send2.Size = new Size(0x4b, 0x17);
            this.send2.TabIndex = 10;
            this.send2.Text = "发送";
            this.send2.Click += new EventHandler(this.send2_Click);
            this.send.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.send.Location = new Point(0x80, 0xb0);
            this.send.Name = "send";
            this.send.Size = new Size(0x4b, 0x17);
            this.send.TabIndex = 9;
            this.send.Text = "发送";
            this.send.Click += new EventHandler(this.send_Click);
            this.tabControl1.Controls.Add(this.SendOne);
            this.tabControl1.Controls.Add(this.SendTwo);
            this.tabControl1.Controls.Add(this.SendThree);
            this.tabControl1.Controls.Add(this.EX1);
            this.tabControl1.Controls.Add(this.Ex2);
            this.tabControl1.Controls.Add(this.Ex3);
            this.tabControl1.Location = new Point(0xd8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(400, 280);
            this.tabControl1.TabIndex = 9;
            this.SendOne.AutoScroll = true;
            this.SendOne.BackColor = Color.Transparent;
            this.SendOne.Controls.Add(this.groupBox3);
            this.SendOne.Location = new Point(4, 0x16);
            this.SendOne.Name = "SendOne";
            this.SendOne.RightToLeft = RightToLeft.No;
            this.SendOne.Size = new Size(0x188, 0xfe);
            this.SendOne.TabIndex = 0;
            this.SendOne.Text = "Send";
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.pMsgSend);
            this.groupBox3.Controls.Add(this.pMobileSend);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.send);
            this.groupBox3.Location = new Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x178, 240);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "发送短信";
            this.pMsgSend.Location = new Point(80, 0x40);
            this.pMsgSend.Multiline = true;
            this.pMsgSend.Name = "pMsgSend";
            this.pMsgSend.Size = new Size(0xd0, 0x58);
            this.pMsgSend.TabIndex = 7;
            this.pMobileSend.Location = new Point(80, 0x10);
            this.pMobileSend.Name = "pMobileSend";
            this.pMobileSend.Size = new Size(0x88, 0x15);
            this.pMobileSend.TabIndex = 4;
            this.label11.BackColor = Color.Transparent;
            this.label11.Location = new Point(8, 0x40);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x48, 0x17);
            this.label11.TabIndex = 3;
            this.label11.Text = "短信内容：";
            this.label14.BackColor = Color.Transparent;
            this.label14.Cursor = Cursors.Hand;
            this.label14.ForeColor = SystemColors.ControlDarkDark;
            this.label14.Location = new Point(8, 0x18);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x48, 0x17);
            this.label14.TabIndex = 0;
            this.label14.Text = "手机号码：";
            this.SendTwo.BackColor = Color.Transparent;
            this.SendTwo.Controls.Add(this.groupBox4);
            this.SendTwo.Location = new Point(4, 0x16);
            this.SendTwo.Name = "SendTwo";
            this.SendTwo.Size = new Size(0x188, 0xfe);
            this.SendTwo.TabIndex = 1;
            this.SendTwo.Text = "Send2";
            this.groupBox4.Controls.Add(this.pMsgSend2);
            this.groupBox4.Controls.Add(this.pSendExNumSend2);
            this.groupBox4.Controls.Add(this.pMobileSend2);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.send2);
            this.groupBox4.Location = new Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0x178, 240);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "发送短信";
            this.pMsgSend2.Location = new Point(80, 0x68);
            this.pMsgSend2.Multiline = true;
            this.pMsgSend2.Name = "pMsgSend2";
            this.pMsgSend2.Size = new Size(0xd0, 0x58);
            this.pMsgSend2.TabIndex = 7;
            this.pSendExNumSend2.Location = new Point(80, 0x38);
            this.pSendExNumSend2.Name = "pSendExNumSend2";
            this.pSendExNumSend2.Size = new Size(0x88, 0x15);
            this.pSendExNumSend2.TabIndex = 5;
            this.pMobileSend2.Location = new Point(80, 0x10);
            this.pMobileSend2.Name = "pMobileSend2";
            this.pMobileSend2.Size = new Size(0x88, 0x15);
            this.pMobileSend2.TabIndex = 4;
            this.label12.BackColor = Color.Transparent;
            this.label12.Location = new Point(8, 0x68);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x48, 0x17);
            this.label12.TabIndex = 3;
            this.label12.Text = "短信内容：";
            this.label15.BackColor = Color.Transparent;
            this.label15.Location = new Point(8, 0x38);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x48, 0x17);
            this.label15.TabIndex = 1;
            this.label15.Text = "拓展号码：";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            this.label16.BackColor = Color.Transparent;
            this.label16.Location = new Point(8, 0x10);
            this.label16.Name = "label16";
            this.label16.RightToLeft = RightToLeft.No;
            this.label16.Size = new Size(0x48, 0x17);
            this.label16.TabIndex = 0;
            this.label16.Text = "手机号码：";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            this.SendThree.BackColor = Color.Transparent;
            this.SendThree.Controls.Add(this.groupBox2);
            this.SendThree.Location = new Point(4, 0x16);
            this.SendThree.Name = "SendThree";
            this.SendThree.Size = new Size(0x188, 0xfe);
            this.SendThree.TabIndex = 2;
            this.SendThree.Text = "Send3";
            this.EX1.BackColor = Color.Transparent;
            this.EX1.Controls.Add(this.btnEx);
            this.EX1.Controls.Add(this.tbMsg);
            this.EX1.Controls.Add(this.tbTel);
            this.EX1.Controls.Add(this.label21);
            this.EX1.Controls.Add(this.label20);
            this.EX1.Location = new Point(4, 0x16);
            this.EX1.Name = "EX1";
            this.EX1.Size = new Size(0x188, 0xfe);
            this.EX1.TabIndex = 3;
            this.EX1.Text = "Ex";
            this.btnEx.Location = new Point(0x90, 200);
            this.btnEx.Name = "btnEx";
            this.btnEx.Size = new Size(0x4b, 0x17);
            this.btnEx.TabIndex = 9;
            this.btnEx.Text = "发送";
            this.btnEx.Click += new EventHandler(this.btnEx_Click);
            this.tbMsg.Location = new Point(0x68, 0x40);
            this.tbMsg.Multiline = true;
            this.tbMsg.Name = "tbMsg";
            this.tbMsg.Size = new Size(0xd0, 0x58);
            this.tbMsg.TabIndex = 8;
            this.tbTel.Location = new Point(0x68, 0x10);
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new Size(100, 0x15);
            this.tbTel.TabIndex = 2;
            this.label21.Location = new Point(0x10, 0x40);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x48, 0x17);
            this.label21.TabIndex = 1;
            this.label21.Text = "短信内容：";
            this.label20.Location = new Point(0x10, 0x10);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x48, 0x17);
            this.label20.TabIndex = 0;
            this.label20.Text = "手机号码：";
            this.Ex2.BackColor = Color.Transparent;
            this.Ex2.Controls.Add(this.btnEx2);
            this.Ex2.Controls.Add(this.tbxEx2);
            this.Ex2.Controls.Add(this.tbEx2);
            this.Ex2.Controls.Add(this.label22);
            this.Ex2.Controls.Add(this.label23);
            this.Ex2.Location = new Point(4, 0x16);
            this.Ex2.Name = "Ex2";
            this.Ex2.Size = new Size(0x188, 0xfe);
            this.Ex2.TabIndex = 4;
            this.Ex2.Text = "Ex2";
            this.btnEx2.Location = new Point(0xb0, 0xd0);
            this.btnEx2.Name = "btnEx2";
            this.btnEx2.Size = new Size(80, 0x17);
            this.btnEx2.TabIndex = 14;
            this.btnEx2.Text = "发送";
            this.btnEx2.Click += new EventHandler(this.btnEx2_Click);
            this.tbxEx2.Location = new Point(0x88, 0x48);
            this.tbxEx2.Multiline = true;
            this.tbxEx2.Name = "tbxEx2";
            this.tbxEx2.Size = new Size(0xd0, 0x58);
            this.tbxEx2.TabIndex = 13;
            this.tbEx2.Location = new Point(0x88, 0x18);
            this.tbEx2.Name = "tbEx2";
            this.tbEx2.Size = new Size(100, 0x15);
            this.tbEx2.TabIndex = 12;
            this.label22.Location = new Point(0x30, 0x48);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x48, 0x17);
            this.label22.TabIndex = 11;
            this.label22.Text = "短信内容：";
            this.label23.Location = new Point(0x30, 0x18);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x48, 0x17);
            this.label23.TabIndex = 10;
            this.label23.Text = "手机号码：";
            this.Ex3.BackColor = Color.Transparent;
            this.Ex3.Controls.Add(this.btnEx3);
            this.Ex3.Controls.Add(this.tbxEx3);
            this.Ex3.Controls.Add(this.tbEx3);
            this.Ex3.Controls.Add(this.label24);
            this.Ex3.Controls.Add(this.label25);
            this.Ex3.Location = new Point(4, 0x16);
            this.Ex3.Name = "Ex3";
            this.Ex3.Size = new Size(0x188, 0xfe);
            this.Ex3.TabIndex = 5;
            this.Ex3.Text = "Ex3";
            this.btnEx3.Location = new Point(0xb0, 0xd0);
            this.btnEx3.Name = "btnEx3";
            this.btnEx3.Size = new Size(0x4b, 0x17);
            this.btnEx3.TabIndex = 0x13;
            this.btnEx3.Text = "发送";
            this.btnEx3.Click += new EventHandler(this.btnEx3_Click);
            this.tbxEx3.Location = new Point(0x88, 0x48);
            this.tbxEx3.Multiline = true;
            this.tbxEx3.Name = "tbxEx3";
            this.tbxEx3.Size = new Size(0xd0, 0x58);
            this.tbxEx3.TabIndex = 0x12;
            this.tbEx3.Location = new Point(0x88, 0x18);
            this.tbEx3.Name = "tbEx3";
            this.tbEx3.Size = new Size(100, 0x15);
            this.tbEx3.TabIndex = 0x11;
            this.label24.Location = new Point(0x30, 0x48);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x48, 0x17);
            this.label24.TabIndex = 0x10;
            this.label24.Text = "短信内容：";
            this.label25.Location = new Point(0x30, 0x18);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x48, 0x17);
            this.label25.TabIndex = 15;
            this.label25.Text = "手机号码：";
            this.label10.BackColor = Color.Transparent;
            this.label10.Location = new Point(0x10, 0x108);
            this.label10.Name = "label10";
            this.label10.Size = new Size(80, 0x17);
            this.label10.TabIndex = 10;
            this.label10.Text = "可用短信数：";
            this.SmsCount.BackColor = Color.Transparent;
            this.SmsCount.Font = new Font("宋体", 15f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0x86);
            this.SmsCount.ForeColor = Color.Red;
            this.SmsCount.Location = new Point(0x60, 0x100);
            this.SmsCount.Name = "SmsCount";
            this.SmsCount.Size = new Size(0x70, 0x18);
            this.SmsCount.TabIndex = 11;
            this.SmsCount.Text = "未登陆！！！";
            this.button1.Location = new Point(520, 0x138);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 0x17);
            this.button1.TabIndex = 12;
            this.button1.Text = "取短信状态";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.tbx.Location = new Point(0x150, 0x138);
            this.tbx.Name = "tbx";
            this.tbx.Size = new Size(0xb0, 0x15);
            this.tbx.TabIndex = 13;
            this.label13.Location = new Point(0x40, 0x160);
            this.label13.Name = "label13";
            this.label13.Size = new Size(100, 0x17);
            this.label13.TabIndex = 14;
            this.groupBox5.BackColor = Color.Transparent;
            this.groupBox5.Controls.Add(this.pNewPasswdToo);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.pNewPasswd);
            this.groupBox5.Controls.Add(this.pOldPasswd);
            this.groupBox5.Location = new Point(0, 0x128);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(240, 0x70);
            this.groupBox5.TabIndex = 15;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "修改密码";
            this.pNewPasswdToo.Location = new Point(0x68, 80);
            this.pNewPasswdToo.Name = "pNewPasswdToo";
            this.pNewPasswdToo.PasswordChar = '*';
            this.pNewPasswdToo.Size = new Size(100, 0x15);
            this.pNewPasswdToo.TabIndex = 6;
            this.label19.BackColor = Color.Transparent;
            this.label19.Location = new Point(8, 80);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x70, 0x17);
            this.label19.TabIndex = 5;
            this.label19.Text = "再次输入新密码：";
            this.label18.BackColor = Color.Transparent;
            this.label18.Location = new Point(0x18, 0x30);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x38, 0x17);
            this.label18.TabIndex = 4;
            this.label18.Text = "新密码：";
            this.label17.BackColor = Color.Transparent;
            this.label17.Location = new Point(0x18, 0x18);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x38, 0x17);
            this.label17.TabIndex = 3;
            this.label17.Text = "旧密码：";
            this.button2.Location = new Point(0xd0, 0x10);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x18, 0x58);
            this.button2.TabIndex = 2;
            this.button2.Text = "提交";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.pNewPasswd.Location = new Point(0x68, 0x30);
            this.pNewPasswd.Name = "pNewPasswd";
            this.pNewPasswd.PasswordChar = '*';
            this.pNewPasswd.Size = new Size(100, 0x15);
            this.pNewPasswd.TabIndex = 1;
            this.pOldPasswd.Location = new Point(0x68, 0x10);
            this.pOldPasswd.Name = "pOldPasswd";
            this.pOldPasswd.PasswordChar = '*';
            this.pOldPasswd.Size = new Size(100, 0x15);
            this.pOldPasswd.TabIndex = 0;
            base.AutoScaleBaseSize = new Size(6, 14);
            this.ClientSize = new Size(0x270, 0x19d);
            base.Controls.Add(this.groupBox5);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.tbx);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.SmsCount);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.Esc);
            base.Controls.Add(this.groupBox1);
            base.Name = "MySmsSdk";
            this.Text = "短信易 ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.SendOne.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.SendTwo.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.SendThree.ResumeLayout(false);
            this.EX1.ResumeLayout(false);
            this.EX1.PerformLayout();
            this.Ex2.ResumeLayout(false);
            this.Ex2.PerformLayout();
            this.Ex3.ResumeLayout(false);
            this.Ex3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Acts as both connect and disconnect, choosing by the button's own caption. The connect
        /// caption logs in and, on result 0 only, switches the caption, so the next click takes the
        /// disconnect path below. Both fields must be non-empty; each empty combination gets its
        /// own prompt and nothing is sent.
        /// </summary>
        private void LinkUp_Click(object sender, EventArgs e)
        {
            if ((this.pLoginName.Text == "") && (this.pPasswd.Text == ""))
            {
                MessageBox.Show("请输入用户名和密码！");
            }
            else if ((this.pLoginName.Text == "") && (this.pPasswd.Text != ""))
            {
                MessageBox.Show("请输入用户名！！");
            }
            else if ((this.pLoginName.Text != "") && (this.pPasswd.Text == ""))
            {
                MessageBox.Show("请输入密码！！");
            }
            else
            {
                // Any other caption, which after a successful connect is the disconnect one, skips
                // this block and runs the logout steps after it.
                if (this.LinkUp.Text == "连接")
                {
                    // Sms_UseGateway(1) is called before Sms_Connect so the setting is in place
                    // for the connection; an unchecked box makes no call.
                    if (this.cbxUseGateway.Checked)
                    {
                        include.Sms_UseGateway(1);
                    }
                    string pServer = this.pServer.Text;
                    // An ID that is not an int only prompts, as the empty fields above do, instead
                    // of throwing out of the handler and ending the program.
                    if (!int.TryParse(this.lCorpID.Text, out int lCorpID))
                    {
                        MessageBox.Show("请输入正确的企业ID！！");
                        return;
                    }
                    string pLoginName = this.pLoginName.Text;
                    string pPasswd = this.pPasswd.Text;
                    int lTimerOut = 15;
                    // The window is looked up by this form's own title, so the SDK gets this form
                    // to notify.
                    IntPtr lHandle = include.FindWindow(null, this.Text);
                    // Result 0 means connected. -1 to -4 pick specific texts and anything else a
                    // generic one. -3 also clears both login fields, so they must be typed again.
                    int lRet = include.Sms_Connect(pServer, lCorpID, pLoginName, pPasswd, lTimerOut, lHandle);
                    string str7 = "";
                    switch (lRet)
                    {
                        case 0:
                            str7 = "初始化成功!!";
                            this.LinkUp.Text = "断开";
                            break;

                        case -1:
                            str7 = "连接服务器失败!!";
                            break;

                        case -2:
                            str7 = "连接服务器超时!!";
                            break;

                        case -3:
                            str7 = "登录失败，帐号有误!!";
                            this.pLoginName.Text = "";
                            this.pPasswd.Text = "";
                            break;

                        case -4:
                            str7 = "登录失败，相同帐号已在别处登录!!";
                            break;

                        default:
                            str7 = "连接失败,无相关失败信息!!";
                            break;
                    }
                    // The count is fetched and shown whatever the connect result was, so a failed
                    // connect still updates SmsCount with what Sms_KYSms returns.
                    int lSmsCount = include.Sms_KYSms();
                    this.SmsCount.Text = Convert.ToString(lSmsCount);
                    MessageBox.Show(str7 + "可用短信数量 ： " + lSmsCount);
                    return;
                }
                // Disconnect path: the fields are cleared and the caption restored before
                // Sms_DisConnect, so the next click connects again with freshly typed credentials.
                this.pLoginName.Text = "";
                this.pPasswd.Text = "";
                this.LinkUp.Text = "连接";
                include.Sms_DisConnect();
                this.SmsCount.Text = "请登陆！";
                MessageBox.Show("断开服务器成功！欢迎下次再次使用！");
            }
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread; Run shows the form and
        /// returns when it closes.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new MySmsSdk());
        }

        /// <summary>
        /// Sends the same number and text twice in one Sms_SendEx call. The two SmsSend entries are
        /// copied into one unmanaged block, the native call works on that block, and the entries
        /// are copied back so the lSmsID each got can be shown. The block is laid out like a C
        /// array, entry i at ptr + i × SizeOf(entry); with a 200-byte entry, entry 1 starts at ptr
        /// + 200.
        /// </summary>
        private void btnEx_Click(object sender, EventArgs e)
        {
            string pMobile = this.tbTel.Text;
            string pMsg = this.tbMsg.Text;
            // Passed as the item count to Sms_SendEx and used as the array's size, so the native
            // side reads exactly the block built below.
            int lCount = 2;
            int lUdhAndMsgFlag = 1;
            include.SmsSend[] destination = new include.SmsSend[lCount];
            destination[0].szMobile = pMobile;
            destination[0].szMsg = pMsg;
            // Copying the whole struct gives entry 1 the same mobile and message as entry 0.
            destination[1] = destination[0];
            // SizeOf measures the marshaled layout, not the managed one, so the stride matches
            // what StructureToPtr writes.
            int length = Marshal.SizeOf(destination[0]);
            IntPtr ptr = Marshal.AllocCoTaskMem(length * destination.Length);
            int index = 0;
            while (index < destination.Length)
            {
                // ToInt64 keeps the offset arithmetic correct for 64-bit pointers.
                IntPtr ptr2 = new IntPtr(ptr.ToInt64() + (index * length));
                // false because the freshly allocated memory holds no earlier structure whose
                // fields would need freeing.
                Marshal.StructureToPtr(destination[index], ptr2, false);
                index++;
            }
            int lRet = include.Sms_SendEx(ptr, lCount, lUdhAndMsgFlag);
            int index1 = 0;
            // Reading back after the call is what brings the native side's lSmsID values into the
            // managed array; without it the IDs shown would be the defaults the entries were sent
            // with.
            while (index1 < destination.Length)
            {
                IntPtr ptr3 = new IntPtr(ptr.ToInt64() + (index1 * length));
                destination[index1] = (include.SmsSend)Marshal.PtrToStructure(ptr3, typeof(include.SmsSend));
                index1++;
            }
            // Freed only after the read-back, since PtrToStructure reads from this block.
            Marshal.FreeCoTaskMem(ptr);
            string str3 = "";
            // Zero or more counts as success and both IDs are shown; -1 to -5 each have their own
            // text, and any other negative value a generic one.
            if (lRet >= 0)
            {
                MessageBox.Show("发送成功！！如果没有收到可能是因为帐号到期或帐号余额不足！\n短信ID" + destination[0].lSmsID + "/" + destination[1].lSmsID);
            }
            else
            {
                switch (lRet)
                {
                    case -1:
                        str3 = "接口未初始化!!";
                        break;

                    case -2:
                        str3 = "发送超时!!";
                        break;

                    case -3:
                        str3 = "发送失败，可能是帐号过期或余额不足!!";
                        break;

                    case -4:
                        str3 = "发送失败，发送的信息内容中含有敏感关键字，禁止发送!!";
                        break;

                    case -5:
                        str3 = "发送失败，发送的目标号码为黑名单用户，禁止发送。!!";
                        break;

                    default:
                        str3 = "发送失败,无相关失败信息!!";
                        break;
                }
                MessageBox.Show("错误信息！" + str3);
            }
        }

        /// <summary>
        /// Same steps as btnEx_Click with SmsSend2 entries and Sms_SendEx2. The stride is
        /// recomputed from SmsSend2, so the offsets follow that struct's own marshaled size.
        /// </summary>
        private void btnEx2_Click(object sender, EventArgs e)
        {
            string pMobile = this.tbEx2.Text;
            string pMsg = this.tbxEx2.Text;
            int lCount = 2;
            int lUdhAndMsgFlag = 1;
            include.SmsSend2[] destination = new include.SmsSend2[lCount];
            destination[0].szMobile = pMobile;
            destination[0].szMsg = pMsg;
            destination[1] = destination[0];
            int length = Marshal.SizeOf(destination[0]);
            IntPtr ptr = Marshal.AllocCoTaskMem(length * destination.Length);
            int index = 0;
            while (index < destination.Length)
            {
                IntPtr ptr2 = new IntPtr(ptr.ToInt64() + (index * length));
                Marshal.StructureToPtr(destination[index], ptr2, false);
                index++;
            }
            int lRet = include.Sms_SendEx2(ptr, lCount, lUdhAndMsgFlag);
            int index1 = 0;
            while (index1 < destination.Length)
            {
                IntPtr ptr3 = new IntPtr(ptr.ToInt64() + (index1 * length));
                destination[index1] = (include.SmsSend2)Marshal.PtrToStructure(ptr3, typeof(include.SmsSend2));
                index1++;
            }
            Marshal.FreeCoTaskMem(ptr);
            string str3 = "";
            if (lRet >= 0)
            {
                MessageBox.Show("发送成功！！如果没有收到可能是因为帐号到期或帐号余额不足！\n短信ID" + destination[0].lSmsID + "/" + destination[1].lSmsID);
            }
            else
            {
                switch (lRet)
                {
                    case -1:
                        str3 = "接口未初始化!!";
                        break;

                    case -2:
                        str3 = "发送超时!!";
                        break;

                    case -3:
                        str3 = "发送失败，可能是帐号过期或余额不足!!";
                        break;

                    case -4:
                        str3 = "发送失败，发送的信息内容中含有敏感关键字，禁止发送!!";
                        break;

                    case -5:
                        str3 = "发送失败，发送的目标号码为黑名单用户，禁止发送。!!";
                        break;

                    default:
                        str3 = "发送失败,无相关失败信息!!";
                        break;
                }
                MessageBox.Show("错误信息！" + str3);
            }
        }

        /// <summary>
        /// Same steps again with SmsSend3 entries and Sms_SendEx3, sending the Ex3 tab's number and
        /// text twice.
        /// </summary>
        private void btnEx3_Click(object sender, EventArgs e)
        {
            string pMobile = this.tbEx3.Text;
            string pMsg = this.tbxEx3.Text;
            int lCount = 2;
            int lUdhAndMsgFlag = 1;
            include.SmsSend3[] destination = new include.SmsSend3[lCount];
            destination[0].szMobile = pMobile;
            destination[0].szMsg = pMsg;
            destination[1] = destination[0];
            int length = Marshal.SizeOf(destination[0]);
            IntPtr ptr = Marshal.AllocCoTaskMem(length * destination.Length);
            int index = 0;
            while (index < destination.Length)
            {
                IntPtr ptr2 = new IntPtr(ptr.ToInt64() + (index * length));
                Marshal.StructureToPtr(destination[index], ptr2, false);
                index++;
            }
            int lRet = include.Sms_SendEx3(ptr, lCount, lUdhAndMsgFlag);
            int index1 = 0;
            while (index1 < destination.Length)
            {
                IntPtr ptr3 = new IntPtr(ptr.ToInt64() + (index1 * length));
                destination[index1] = (include.SmsSend3)Marshal.PtrToStructure(ptr3, typeof(include.SmsSend3));
                index1++;
            }
            Marshal.FreeCoTaskMem(ptr);
            string str3 = "";
            if (lRet >= 0)
            {
                MessageBox.Show("发送成功！！如果没有收到可能是因为帐号到期或帐号余额不足！\n短信ID" + destination[0].lSmsID + "/" + destination[1].lSmsID);
            }
            else
            {
                switch (lRet)
                {
                    case -1:
                        str3 = "接口未初始化!!";
                        break;

                    case -2:
                        str3 = "发送超时!!";
                        break;

                    case -3:
                        str3 = "发送失败，可能是帐号过期或余额不足!!";
                        break;

                    case -4:
                        str3 = "发送失败，发送的信息内容中含有敏感关键字，禁止发送!!";
                        break;

                    case -5:
                        str3 = "发送失败，发送的目标号码为黑名单用户，禁止发送。!!";
                        break;

                    default:
                        str3 = "发送失败,无相关失败信息!!";
                        break;
                }
                MessageBox.Show("错误信息！" + str3);
            }
        }

        /// <summary>
        /// Queries one message by the ID typed in tbx, such as one shown in label13 by send_Click
        /// or by the Ex tabs. A non-negative result is shown as is; the -3 text says the ID was not
        /// found.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric ID only prompts instead of throwing out of the handler.
            if (!int.TryParse(this.tbx.Text, out int lSmsID))
            {
                MessageBox.Show("请输入正确的短信ID！！");
                return;
            }
            int lRet = include.Sms_Status(lSmsID);
            string str2 = "";
            if (lRet >= 0)
            {
                MessageBox.Show("发送成功！！返回值：" + lRet);
            }
            else
            {
                switch (lRet)
                {
                    case -1:
                        str2 = "接口未初始化!!";
                        break;

                    case -2:
                        str2 = "发送超时!!";
                        break;

                    case -3:
                        str2 = "找不到此短信!!检查你的短信ID！！";
                        break;

                    default:
                        str2 = "检测失败,无相关失败信息!!";
                        break;
                }
                MessageBox.Show("错误信息！" + str2);
            }
        }

        /// <summary>
        /// Calls Sms_ChangePasswd only when both new-password boxes match exactly. A mismatch
        /// clears the two new boxes but keeps the old one. Matching empty boxes pass this check and
        /// are sent as they are. On success all three boxes are cleared.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string pOldPasswd = this.pOldPasswd.Text;
            string pNewPasswd = this.pNewPasswd.Text;
            string pNewPasswdToo = this.pNewPasswdToo.Text;
            if (pNewPasswdToo == pNewPasswd)
            {
                string strA = "";
                int lRet = include.Sms_ChangePasswd(pOldPasswd, pNewPasswd);
                if (lRet >= 0)
                {
                    MessageBox.Show("密码修改成功");
                    this.pNewPasswd.Text = "";
                    this.pOldPasswd.Text = "";
                    this.pNewPasswdToo.Text = "";
                }
                else
                {
                    switch (lRet)
                    {
                        case -1:
                            strA = "接口未初始化!!";
                            break;

                        case -2:
                            strA = "等数据返回超时!!";
                            break;

                        case -3:
                            strA = "旧密码不正确！！";
                            break;

                        default:
                            strA = "其它异常错误!!";
                            break;
                    }
                    MessageBox.Show("错误信息！" + strA);
                }
            }
            else
            {
                MessageBox.Show("您两次输入的密码不同，请重新输入！谢谢！！");
                this.pNewPasswd.Text = "";
                this.pNewPasswdToo.Text = "";
            }
        }

        /// <summary>
        /// Closes the form, which ends Application.Run in Main.
        /// </summary>
        private void Esc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The plain send, with number and text only. On success it also refreshes SmsCount, which
        /// send2_Click and send3_Click do not, and shows the non-negative result as the number of
        /// messages sent.
        /// </summary>
        private void send_Click(object sender, EventArgs e)
        {
            string pMobile = this.pMobileSend.Text;
            string pMsg = this.pMsgSend.Text;
            int lSmsID = -4;
            int lRet = include.Sms_Send(pMobile, pMsg, out lSmsID);
            // The ID is stored whatever lRet is, so label13 at the end shows it after failures
            // too.
            this.htISmsID["lSmsID"] = lSmsID;
            string str3 = "";
            if (lRet >= 0)
            {
                int lSmsCount = include.Sms_KYSms();
                this.SmsCount.Text = Convert.ToString(lSmsCount);
                MessageBox.Show("发送成功 此次操作所发送的短信数量为 " + lRet + " 条");
            }
            else
            {
                switch (lRet)
                {
                    case -1:
                        str3 = "接口未初始化!!";
                        break;

                    case -2:
                        str3 = "发送超时!!";
                        break;

                    case -3:
                        str3 = "发送失败，可能是帐号过期或余额不足!!";
                        break;

                    case -4:
                        str3 = "发送失败，发送的信息内容中含有敏感关键字，禁止发送!!";
                        break;

                    case -5:
                        str3 = "发送失败，发送的目标号码为黑名单用户，禁止发送。!!";
                        break;

                    default:
                        str3 = "发送失败,无相关失败信息!!";
                        break;
                }
                MessageBox.Show("错误信息！" + str3);
            }
            this.label13.Text = this.htISmsID["lSmsID"].ToString();
        }

        /// <summary>
        /// Like send_Click, but also passes the extension number from pSendExNumSend2 as the first
        /// argument; the returned lSmsID is not kept or shown.
        /// </summary>
        private void send2_Click(object sender, EventArgs e)
        {
            string pMobile = this.pMobileSend2.Text;
            string pMsg = this.pMsgSend2.Text;
            int lSmsID = -4;
            string pSendExNum = this.pSendExNumSend2.Text;
            int lRet = include.Sms_Send2(pSendExNum, pMobile, pMsg, out lSmsID);
            string str4 = "";
            if (lRet >= 0)
            {
                MessageBox.Show("发送成功 此次操作所发送的短信数量为 " + lRet + " 条");
            }
            else
            {
                switch (lRet)
                {
                    case -1:
                        str4 = "接口未初始化!!";
                        break;

                    case -2:
                        str4 = "发送超时!!";
                        break;

                    case -3:
                        str4 = "发送失败，可能是帐号过期或余额不足!!";
                        break;

                    case -4:
                        str4 = "发送失败，发送的信息内容中含有敏感关键字，禁止发送!!";
                        break;

                    case -5:
                        str4 = "发送失败，发送的目标号码为黑名单用户，禁止发送。!!";
                        break;

                    default:
                        str4 = "发送失败,无相关失败信息!!";
                        break;
                }
                MessageBox.Show("错误信息！" + str4);
            }
        }

        /// <summary>
        /// Adds a send time to send2_Click's arguments. pTimer is passed as typed, with label9
        /// showing the expected form, and is not parsed or checked here.
        /// </summary>
        private void send3_Click(object sender, EventArgs e)
        {
            string pMobile = this.pMobile.Text;
            string pMsg = this.pMsg.Text;
            int lSmsID = -4;
            string pTimer = this.pTimer.Text;
            string pSendExNum = this.pSendExNum.Text;
            int lRet = include.Sms_Send3(pSendExNum, pMobile, pMsg, pTimer, out lSmsID);
            string str5 = "";
            if (lRet >= 0)
            {
                MessageBox.Show("发送成功 此次操作所发送的短信数量为 " + lRet + " 条");
            }
            else
            {
                switch (lRet)
                {
                    case -1:
                        str5 = "接口未初始化!!";
                        break;

                    case -2:
                        str5 = "发送超时!!";
                        break;

                    case -3:
                        str5 = "发送失败，可能是帐号过期或余额不足!!";
                        break;

                    case -4:
                        str5 = "发送失败，发送的信息内容中含有敏感关键字，禁止发送!!";
                        break;

                    case -5:
                        str5 = "发送失败，发送的目标号码为黑名单用户，禁止发送。!!";
                        break;

                    default:
                        str5 = "发送失败,无相关失败信息!!";
                        break;
                }
                MessageBox.Show("错误信息！" + str5);
            }
        }
    }
}

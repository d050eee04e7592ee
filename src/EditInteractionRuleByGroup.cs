/*
 * Lets the user review, add and delete group-level interaction rules between two objects by
 * editing a text list, and changes the model only on OK. On load, the rule being edited is copied
 * into record 0 of Model.iActRuleGrp. For a new rule, the two selected objects go there instead,
 * lower number first. setupAllVariables and the button handlers read record 0 as the working
 * record. FindRuleIndex_Groups formats up to 15 in-use group rules into fixed-width lines in
 * theLines, and Add and Delete only edit those lines. OK compares the edited list with the rule
 * numbers captured at load, marks missing rules unused, creates rules for new lines, refreshes the
 * rule tree and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{
   
   /// <summary>
   /// Each rule line has six fixed 8-character cells around separators: rule number at 0-7, then
   /// object, group and supergroup of the first side at 8-31, "¦ " at 32, the same three cells for
   /// the second side at 34-57, "¦ " at 58, and the yes/no interaction text from 60. An empty cell
   /// holds "·". ColumnLevel and btn_OK_Click read lines back by these exact offsets, so the
   /// formatting in FindRuleIndex_Groups and btn_Add_Click must stay in step with them.
   /// </summary>
   public class EditInteractionRuleByGroup : Form {
      private IContainer components = null;
      private Label label19;
      private TextBox fld_iActMode_B;
      private Label label15;
      private Button btn_Cancel;
      private TextBox fld_iActMode_A;
      private Label label16;
      private Label label12;
      private RadioButton radio_doNotInteract;
      private RadioButton radio_doInteract;
      private Label label11;
      private TextBox fld_microbeName_B;
      private TextBox fld_microbeNr_B;
      private TextBox fld_microbeName_A;
      private Label label10;
      private TextBox fld_microbeNr_A;
      private Label label3;
      private PictureBox pictureBox3;
      private PictureBox pictureBox2;
      private TextBox fld_displayRule;
      private Label label18;
      private Label label17;
      private Label label13;
      private Label label6;
      private PictureBox pictureBox1;
      private Label label7;
      private Label label1;
      private Label label8;
      private Label label5;
      private Label label4;
      private Button btn_OK;
      private Label label2;
      private Label label14;
      private Label label9;
      private GroupBox groupBox1;
      private RadioButton radio_sGr2;
      private RadioButton radio_group2;
      private RadioButton radio_obj2;
      private RadioButton radio_sGr1;
      private RadioButton radio_group1;
      private RadioButton radio_obj1;
      private Label label22;
      private Label label21;
      private Label label26;
      private Label label27;
      private Label label25;
      private Label label24;
      private Label label23;
      private GroupBox groupBox2;
      private GroupBox groupBox3;
      private GroupBox groupBox4;
      private Label label28;
      private TextBox fld_groupNr_B;
      private Label label29;
      private TextBox fld_groupNr_A;
      private TextBox fld_supergroupNr_B;
      private Label label30;
      private TextBox fld_supergroupNr_A;
      private TextBox textBox_RuleList;
      private Label label31;
      private Button btn_Delete;
      private Label label32;
      private Button btn_Add;
      private Label label20;

      /// <summary>
      /// Size of theLines and iActRuleIdx_Input. At most maxLines-1 rules are listed, which keeps
      /// one slot free for the "\0" end marker.
      /// </summary>
      private static int maxLines = 16;
      /// <summary>
      /// Rule index handed to the constructor. It is static, so it is shared by every instance of
      /// the form and outlives it.
      /// </summary>
      private static int iActRuleNr = 0;
	   /// <summary>
	   /// Number of rule lines currently in theLines; the lines sit at indices 0 to lastLine-1. A
	   /// value of -1 means no listing was built, which happens for a new rule when the model holds
	   /// no group rules.
	   /// </summary>
	   private static int lastLine=0;
      /// <summary>
      /// Count of rules listed at load, read back from iActRuleIdx_Input[0] when OK is pressed.
      /// </summary>
      private static int initial_lastLine=0;
      /// <summary>
      /// Numbering counter for lines added with Add. It starts at Model.lastiActRuleGrp, so new
      /// line numbers never equal a listed rule index and OK can tell them apart.
      /// </summary>
      private static int initial_lastRuleNr=0;
   	/// <summary>
   	/// Slot 0 holds the number of listed rules, and slots 1 onward hold their indices in
   	/// Model.iActRuleGrp, in list order.
   	/// </summary>
   	private static int[] iActRuleIdx_Input=new int[maxLines];
      /// <summary>
      /// Display lines for textBox_RuleList. The entry after the last rule is "\0", so every listed
      /// rule has a following line.
      /// </summary>
      private string[]	theLines=new string[maxLines];
      /// <summary>
      /// True only after a click has selected a listed rule line; Delete does nothing while it is
      /// false.
      /// </summary>
      private bool   selectionActivated;

      /// <summary>
      /// Releases the component container when disposing, then lets Form dispose the rest.
      /// </summary>
      protected override void Dispose(bool disposing){
         if (disposing && components != null){
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds and places all controls and wires the Click handlers of the three buttons and the
      /// rule list, plus the Load handler. groupBox2, groupBox3 and groupBox4 each hold their own
      /// radio buttons, so one level per side and one interaction choice can be checked at a time.
      /// </summary>
      private void InitializeComponent(){
         ComponentResourceManager resources = new ComponentResourceManager(typeof(EditInteractionRuleByGroup));
         this.label19 = new Label();
         this.fld_iActMode_B = new TextBox();
         this.label15 = new Label();
         this.btn_Cancel = new Button();
         this.fld_iActMode_A = new TextBox();
         this.label16 = new Label();
         this.label12 = new Label();
         this.radio_doNotInteract = new RadioButton();
         this.radio_doInteract = new RadioButton();
         this.label11 = new Label();
         this.fld_microbeName_B = new TextBox();
         this.fld_microbeNr_B = new TextBox();
         this.fld_microbeName_A = new TextBox();
         this.label10 = new Label();
         this.label27 = new Label();
         this.label25 = new Label();
         this.label24 = new Label();
         this.label23 = new Label();
         this.label26 = new Label();
         this.label22 = new Label();
         this.label21 = new Label();
         this.radio_sGr2 = new RadioButton();
         this.radio_group2 = new RadioButton();
         this.radio_obj2 = new RadioButton();
         this.radio_sGr1 = new RadioButton();
         this.radio_group1 = new RadioButton();
         this.radio_obj1 = new RadioButton();
         this.fld_microbeNr_A = new TextBox();
         this.label3 = new Label();
         this.pictureBox3 = new PictureBox();
         this.pictureBox2 = new PictureBox();
         this.fld_displayRule = new TextBox();
         this.label18 = new Label();
         this.label17 = new Label();
         this.label13 = new Label();
         this.label6 = new Label();
         this.pictureBox1 = new PictureBox();
         this.label7 = new Label();
         this.label1 = new Label();
         this.label8 = new Label();
         this.label5 = new Label();
         this.label4 = new Label();
         this.btn_OK = new Button();
         this.label2 = new Label();
         this.label14 = new Label();
         this.label9 = new Label();
         this.groupBox1 = new GroupBox();
         this.groupBox2 = new GroupBox();
         this.groupBox3 = new GroupBox();
         this.groupBox4 = new GroupBox();
         this.label28 = new Label();
         this.fld_groupNr_B = new TextBox();
         this.label29 = new Label();
         this.fld_groupNr_A = new TextBox();
         this.fld_supergroupNr_B = new TextBox();
         this.label30 = new Label();
         this.fld_supergroupNr_A = new TextBox();
         this.textBox_RuleList = new TextBox();
         this.label31 = new Label();
         this.btn_Delete = new Button();
         this.label32 = new Label();
         this.btn_Add = new Button();
         this.label20 = new Label();
         ((ISupportInitialize)this.pictureBox3).BeginInit();
         ((ISupportInitialize)this.pictureBox2).BeginInit();
         ((ISupportInitialize)this.pictureBox1).BeginInit();
         this.groupBox1.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.groupBox3.SuspendLayout();
         this.groupBox4.SuspendLayout();
         this.SuspendLayout();
         // label19
         this.label19.AutoSize = true;
         this.label19.Location = new Point(463, 291);
         this.label19.Name = "label19";
         this.label19.Size = new Size(57, 13);
         this.label19.TabIndex = 48;
         this.label19.Text = "Interaction";
         this.label19.TextAlign = ContentAlignment.MiddleCenter;
         // fld_iActMode_B
         this.fld_iActMode_B.Location = new Point(523, 237);
         this.fld_iActMode_B.Name = "fld_iActMode_B";
         this.fld_iActMode_B.ReadOnly = true;
         this.fld_iActMode_B.Size = new Size(161, 20);
         this.fld_iActMode_B.TabIndex = 47;
         this.fld_iActMode_B.TabStop = false;
         // label15
         this.label15.AutoSize = true;
         this.label15.Location = new Point(183, 190);
         this.label15.Name = "label15";
         this.label15.Size = new Size(19, 13);
         this.label15.TabIndex = 35;
         this.label15.Text = "no";
         // btn_Cancel
         this.btn_Cancel.Location = new Point(423, 656);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 36;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // fld_iActMode_A
         this.fld_iActMode_A.Location = new Point(298, 237);
         this.fld_iActMode_A.Name = "fld_iActMode_A";
         this.fld_iActMode_A.ReadOnly = true;
         this.fld_iActMode_A.RightToLeft = RightToLeft.Yes;
         this.fld_iActMode_A.Size = new Size(161, 20);
         this.fld_iActMode_A.TabIndex = 46;
         this.fld_iActMode_A.TabStop = false;
         // label16
         this.label16.AutoSize = true;
         this.label16.Location = new Point(183, 250);
         this.label16.Name = "label16";
         this.label16.Size = new Size(19, 13);
         this.label16.TabIndex = 36;
         this.label16.Text = "no";
         // label12
         this.label12.AutoSize = true;
         this.label12.Location = new Point(298, 221);
         this.label12.Name = "label12";
         this.label12.Size = new Size(133, 13);
         this.label12.TabIndex = 45;
         this.label12.Text = "Object Interaction Property";
         // radio_doNotInteract
         this.radio_doNotInteract.AutoSize = true;
         this.radio_doNotInteract.Location = new Point(11, 41);
         this.radio_doNotInteract.Name = "radio_doNotInteract";
         this.radio_doNotInteract.Size = new Size(14, 13);
         this.radio_doNotInteract.TabIndex = 44;
         this.radio_doNotInteract.TabStop = true;
         this.radio_doNotInteract.UseVisualStyleBackColor = true;
         // radio_doInteract
         this.radio_doInteract.AutoSize = true;
         this.radio_doInteract.Location = new Point(11, 22);
         this.radio_doInteract.Name = "radio_doInteract";
         this.radio_doInteract.Size = new Size(14, 13);
         this.radio_doInteract.TabIndex = 43;
         this.radio_doInteract.TabStop = true;
         this.radio_doInteract.UseVisualStyleBackColor = true;
         // label11
         this.label11.AutoSize = true;
         this.label11.Location = new Point(298, 391);
         this.label11.Name = "label11";
         this.label11.Size = new Size(54, 13);
         this.label11.TabIndex = 41;
         this.label11.Text = "Set Rule :";
         // fld_microbeName_B
         this.fld_microbeName_B.Location = new Point(523, 193);
         this.fld_microbeName_B.Name = "fld_microbeName_B";
         this.fld_microbeName_B.ReadOnly = true;
         this.fld_microbeName_B.Size = new Size(161, 20);
         this.fld_microbeName_B.TabIndex = 39;
         this.fld_microbeName_B.TabStop = false;
         // fld_microbeNr_B
         this.fld_microbeNr_B.Location = new Point(523, 108);
         this.fld_microbeNr_B.Name = "fld_microbeNr_B";
         this.fld_microbeNr_B.ReadOnly = true;
         this.fld_microbeNr_B.Size = new Size(59, 20);
         this.fld_microbeNr_B.TabIndex = 38;
         this.fld_microbeNr_B.TabStop = false;
         // fld_microbeName_A
         this.fld_microbeName_A.Location = new Point(298, 193);
         this.fld_microbeName_A.Name = "fld_microbeName_A";
         this.fld_microbeName_A.ReadOnly = true;
         this.fld_microbeName_A.RightToLeft = RightToLeft.Yes;
         this.fld_microbeName_A.Size = new Size(161, 20);
         this.fld_microbeName_A.TabIndex = 36;
         this.fld_microbeName_A.TabStop = false;
         // label10
         this.label10.AutoSize = true;
         this.label10.Location = new Point(298, 177);
         this.label10.Name = "label10";
         this.label10.Size = new Size(69, 13);
         this.label10.TabIndex = 34;
         this.label10.Text = "Object Name";
         // label27
         this.label27.AutoSize = true;
         this.label27.Location = new Point(472, 436);
         this.label27.Name = "label27";
         this.label27.Size = new Size(38, 13);
         this.label27.TabIndex = 65;
         this.label27.Text = "¦         ¦";
         // label25
         this.label25.AutoSize = true;
         this.label25.Location = new Point(472, 423);
         this.label25.Name = "label25";
         this.label25.Size = new Size(38, 13);
         this.label25.TabIndex = 64;
         this.label25.Text = "¦         ¦";
         // label24
         this.label24.AutoSize = true;
         this.label24.Location = new Point(472, 410);
         this.label24.Name = "label24";
         this.label24.Size = new Size(38, 13);
         this.label24.TabIndex = 63;
         this.label24.Text = "¦ <---> ¦";
         // label23
         this.label23.AutoSize = true;
         this.label23.Location = new Point(472, 397);
         this.label23.Name = "label23";
         this.label23.Size = new Size(38, 13);
         this.label23.TabIndex = 62;
         this.label23.Text = "¦         ¦";
         // label26
         this.label26.AutoSize = true;
         this.label26.Location = new Point(472, 384);
         this.label26.Name = "label26";
         this.label26.Size = new Size(38, 13);
         this.label26.TabIndex = 61;
         this.label26.Text = "¦         ¦";
         // label22
         this.label22.AutoSize = true;
         this.label22.Location = new Point(298, 495);
         this.label22.Name = "label22";
         this.label22.Size = new Size(177, 13);
         this.label22.TabIndex = 57;
         this.label22.Text = "do not interact ! ...............................";
         // label21
         this.label21.AutoSize = true;
         this.label21.Location = new Point(298, 476);
         this.label21.Name = "label21";
         this.label21.Size = new Size(178, 13);
         this.label21.TabIndex = 56;
         this.label21.Text = "do Interact ! .....................................";
         // radio_sGr2
         this.radio_sGr2.AutoSize = true;
         this.radio_sGr2.Location = new Point(7, 54);
         this.radio_sGr2.Name = "radio_sGr2";
         this.radio_sGr2.Size = new Size(80, 17);
         this.radio_sGr2.TabIndex = 54;
         this.radio_sGr2.TabStop = true;
         this.radio_sGr2.Text = "Supergroup";
         this.radio_sGr2.UseVisualStyleBackColor = true;
         // radio_group2
         this.radio_group2.AutoSize = true;
         this.radio_group2.Location = new Point(7, 35);
         this.radio_group2.Name = "radio_group2";
         this.radio_group2.Size = new Size(54, 17);
         this.radio_group2.TabIndex = 53;
         this.radio_group2.TabStop = true;
         this.radio_group2.Text = "Group";
         this.radio_group2.UseVisualStyleBackColor = true;
         // radio_obj2
         this.radio_obj2.AutoSize = true;
         this.radio_obj2.Location = new Point(7, 16);
         this.radio_obj2.Name = "radio_obj2";
         this.radio_obj2.Size = new Size(56, 17);
         this.radio_obj2.TabIndex = 52;
         this.radio_obj2.TabStop = true;
         this.radio_obj2.Text = "Object";
         this.radio_obj2.UseVisualStyleBackColor = true;
         // radio_sGr1
         this.radio_sGr1.AutoSize = true;
         this.radio_sGr1.Location = new Point(8, 54);
         this.radio_sGr1.Name = "radio_sGr1";
         this.radio_sGr1.RightToLeft = RightToLeft.Yes;
         this.radio_sGr1.Size = new Size(80, 17);
         this.radio_sGr1.TabIndex = 51;
         this.radio_sGr1.TabStop = true;
         this.radio_sGr1.Text = "Supergroup";
         this.radio_sGr1.UseVisualStyleBackColor = true;
         // radio_group1
         this.radio_group1.AutoSize = true;
         this.radio_group1.Location = new Point(34, 35);
         this.radio_group1.Name = "radio_group1";
         this.radio_group1.RightToLeft = RightToLeft.Yes;
         this.radio_group1.Size = new Size(54, 17);
         this.radio_group1.TabIndex = 50;
         this.radio_group1.TabStop = true;
         this.radio_group1.Text = "Group";
         this.radio_group1.UseVisualStyleBackColor = true;
         // radio_obj1
         this.radio_obj1.AutoSize = true;
         this.radio_obj1.Location = new Point(32, 16);
         this.radio_obj1.Name = "radio_obj1";
         this.radio_obj1.RightToLeft = RightToLeft.Yes;
         this.radio_obj1.Size = new Size(56, 17);
         this.radio_obj1.TabIndex = 49;
         this.radio_obj1.TabStop = true;
         this.radio_obj1.Text = "Object";
         this.radio_obj1.UseVisualStyleBackColor = true;
         // fld_microbeNr_A
         this.fld_microbeNr_A.Location = new Point(400, 108);
         this.fld_microbeNr_A.Name = "fld_microbeNr_A";
         this.fld_microbeNr_A.ReadOnly = true;
         this.fld_microbeNr_A.RightToLeft = RightToLeft.Yes;
         this.fld_microbeNr_A.Size = new Size(59, 20);
         this.fld_microbeNr_A.TabIndex = 35;
         this.fld_microbeNr_A.TabStop = false;
         // label3
         this.label3.AutoSize = true;
         this.label3.Location = new Point(298, 111);
         this.label3.Name = "label3";
         this.label3.Size = new Size(94, 13);
         this.label3.TabIndex = 33;
         this.label3.Text = "Object Nr. ............";
         // pictureBox3
         this.pictureBox3.Enabled = false;
         this.pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
         this.pictureBox3.Location = new Point(523, 272);
         this.pictureBox3.Name = "pictureBox3";
         this.pictureBox3.Size = new Size(94, 94);
         this.pictureBox3.TabIndex = 14;
         this.pictureBox3.TabStop = false;
         // pictureBox2
         this.pictureBox2.Enabled = false;
         this.pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
         this.pictureBox2.Location = new Point(365, 272);
         this.pictureBox2.Name = "pictureBox2";
         this.pictureBox2.Size = new Size(94, 94);
         this.pictureBox2.TabIndex = 13;
         this.pictureBox2.TabStop = false;
         // fld_displayRule
         this.fld_displayRule.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.fld_displayRule.Location = new Point(465, 307);
         this.fld_displayRule.Name = "fld_displayRule";
         this.fld_displayRule.ReadOnly = true;
         this.fld_displayRule.Size = new Size(52, 26);
         this.fld_displayRule.TabIndex = 15;
         this.fld_displayRule.TabStop = false;
         this.fld_displayRule.TextAlign = HorizontalAlignment.Center;
         // label18
         this.label18.AutoSize = true;
         this.label18.Location = new Point(183, 334);
         this.label18.Name = "label18";
         this.label18.Size = new Size(19, 13);
         this.label18.TabIndex = 38;
         this.label18.Text = "no";
         // label17
         this.label17.AutoSize = true;
         this.label17.Location = new Point(183, 292);
         this.label17.Name = "label17";
         this.label17.Size = new Size(19, 13);
         this.label17.TabIndex = 37;
         this.label17.Text = "no";
         // label13
         this.label13.AutoSize = true;
         this.label13.Location = new Point(8, 394);
         this.label13.Name = "label13";
         this.label13.RightToLeft = RightToLeft.Yes;
         this.label13.Size = new Size(65, 13);
         this.label13.TabIndex = 32;
         this.label13.Text = "any property";
         // label6
         this.label6.AutoSize = true;
         this.label6.Location = new Point(13, 371);
         this.label6.Name = "label6";
         this.label6.Size = new Size(72, 13);
         this.label6.TabIndex = 40;
         this.label6.Text = "no Interaction";
         // pictureBox1
         this.pictureBox1.BackColor = Color.Transparent;
         this.pictureBox1.Enabled = false;
         this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
         this.pictureBox1.Location = new Point(76, 72);
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.Size = new Size(101, 356);
         this.pictureBox1.TabIndex = 12;
         this.pictureBox1.TabStop = false;
         // label7
         this.label7.AutoSize = true;
         this.label7.Location = new Point(186, 376);
         this.label7.Name = "label7";
         this.label7.RightToLeft = RightToLeft.No;
         this.label7.Size = new Size(57, 52);
         this.label7.TabIndex = 29;
         this.label7.Text = "Bilateral\r\nInteraction\r\nRule\r\n(yes/no)\r\n";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(101, 36);
         this.label1.Name = "label1";
         this.label1.Size = new Size(57, 26);
         this.label1.TabIndex = 31;
         this.label1.Text = "Interaction\r\nMode";
         this.label1.TextAlign = ContentAlignment.MiddleCenter;
         // label8
         this.label8.AutoSize = true;
         this.label8.Location = new Point(16, 36);
         this.label8.Name = "label8";
         this.label8.RightToLeft = RightToLeft.Yes;
         this.label8.Size = new Size(57, 39);
         this.label8.TabIndex = 30;
         this.label8.Text = "Interaction\r\nproperty of\r\nGroup\r\n";
         // label5
         this.label5.AutoSize = true;
         this.label5.Location = new Point(41, 271);
         this.label5.Name = "label5";
         this.label5.Size = new Size(44, 13);
         this.label5.TabIndex = 39;
         this.label5.Text = "Passive";
         // label4
         this.label4.AutoSize = true;
         this.label4.Location = new Point(48, 188);
         this.label4.Name = "label4";
         this.label4.Size = new Size(37, 13);
         this.label4.TabIndex = 38;
         this.label4.Text = "Active";
         // btn_OK
         this.btn_OK.Location = new Point(523, 656);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(161, 23);
         this.btn_OK.TabIndex = 37;
         this.btn_OK.Text = "OK > Update Rules";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(183, 87);
         this.label2.Name = "label2";
         this.label2.Size = new Size(23, 13);
         this.label2.TabIndex = 33;
         this.label2.Text = "yes";
         // label14
         this.label14.AutoSize = true;
         this.label14.Location = new Point(183, 132);
         this.label14.Name = "label14";
         this.label14.Size = new Size(23, 13);
         this.label14.TabIndex = 34;
         this.label14.Text = "yes";
         // label9
         this.label9.AutoSize = true;
         this.label9.Location = new Point(183, 36);
         this.label9.Name = "label9";
         this.label9.RightToLeft = RightToLeft.No;
         this.label9.Size = new Size(56, 26);
         this.label9.TabIndex = 31;
         this.label9.Text = "do Groups\r\ninteract?\r\n";
         // groupBox1
         this.groupBox1.Controls.Add(this.label18);
         this.groupBox1.Controls.Add(this.label17);
         this.groupBox1.Controls.Add(this.label16);
         this.groupBox1.Controls.Add(this.label15);
         this.groupBox1.Controls.Add(this.label14);
         this.groupBox1.Controls.Add(this.label2);
         this.groupBox1.Controls.Add(this.label13);
         this.groupBox1.Controls.Add(this.pictureBox1);
         this.groupBox1.Controls.Add(this.label9);
         this.groupBox1.Controls.Add(this.label1);
         this.groupBox1.Controls.Add(this.label8);
         this.groupBox1.Controls.Add(this.label7);
         this.groupBox1.Location = new Point(12, 80);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new Size(259, 450);
         this.groupBox1.TabIndex = 41;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "General Interaction Rules :";
         // groupBox2
         this.groupBox2.Controls.Add(this.radio_sGr1);
         this.groupBox2.Controls.Add(this.radio_group1);
         this.groupBox2.Controls.Add(this.radio_obj1);
         this.groupBox2.Location = new Point(365, 373);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new Size(94, 83);
         this.groupBox2.TabIndex = 66;
         this.groupBox2.TabStop = false;
         // groupBox3
         this.groupBox3.Controls.Add(this.radio_obj2);
         this.groupBox3.Controls.Add(this.radio_group2);
         this.groupBox3.Controls.Add(this.radio_sGr2);
         this.groupBox3.Location = new Point(523, 373);
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.Size = new Size(94, 83);
         this.groupBox3.TabIndex = 67;
         this.groupBox3.TabStop = false;
         // groupBox4
         this.groupBox4.Controls.Add(this.radio_doNotInteract);
         this.groupBox4.Controls.Add(this.radio_doInteract);
         this.groupBox4.Location = new Point(473, 457);
         this.groupBox4.Name = "groupBox4";
         this.groupBox4.Size = new Size(37, 67);
         this.groupBox4.TabIndex = 68;
         this.groupBox4.TabStop = false;
         // label28
         this.label28.AutoSize = true;
         this.label28.Location = new Point(298, 80);
         this.label28.Name = "label28";
         this.label28.Size = new Size(304, 13);
         this.label28.TabIndex = 69;
         this.label28.Text = "Bilateral Interaction Rule for Groups of two Reference Objects :";
         // fld_groupNr_B
         this.fld_groupNr_B.Location = new Point(523, 130);
         this.fld_groupNr_B.Name = "fld_groupNr_B";
         this.fld_groupNr_B.ReadOnly = true;
         this.fld_groupNr_B.Size = new Size(59, 20);
         this.fld_groupNr_B.TabIndex = 72;
         this.fld_groupNr_B.TabStop = false;
         // label29
         this.label29.AutoSize = true;
         this.label29.Location = new Point(298, 133);
         this.label29.Name = "label29";
         this.label29.Size = new Size(95, 13);
         this.label29.TabIndex = 70;
         this.label29.Text = "Group Nr. .............";
         // fld_groupNr_A
         this.fld_groupNr_A.Location = new Point(400, 130);
         this.fld_groupNr_A.Name = "fld_groupNr_A";
         this.fld_groupNr_A.ReadOnly = true;
         this.fld_groupNr_A.RightToLeft = RightToLeft.Yes;
         this.fld_groupNr_A.Size = new Size(59, 20);
         this.fld_groupNr_A.TabIndex = 71;
         this.fld_groupNr_A.TabStop = false;
         // fld_supergroupNr_B
         this.fld_supergroupNr_B.Location = new Point(523, 152);
         this.fld_supergroupNr_B.Name = "fld_supergroupNr_B";
         this.fld_supergroupNr_B.ReadOnly = true;
         this.fld_supergroupNr_B.Size = new Size(59, 20);
         this.fld_supergroupNr_B.TabIndex = 75;
         this.fld_supergroupNr_B.TabStop = false;
         // label30
         this.label30.AutoSize = true;
         this.label30.Location = new Point(298, 155);
         this.label30.Name = "label30";
         this.label30.Size = new Size(94, 13);
         this.label30.TabIndex = 73;
         this.label30.Text = "Supergroup Nr. ....";
         // fld_supergroupNr_A
         this.fld_supergroupNr_A.Location = new Point(400, 152);
         this.fld_supergroupNr_A.Name = "fld_supergroupNr_A";
         this.fld_supergroupNr_A.ReadOnly = true;
         this.fld_supergroupNr_A.RightToLeft = RightToLeft.Yes;
         this.fld_supergroupNr_A.Size = new Size(59, 20);
         this.fld_supergroupNr_A.TabIndex = 74;
         this.fld_supergroupNr_A.TabStop = false;
         // textBox_RuleList
         this.textBox_RuleList.BackColor = SystemColors.ControlLightLight;
         this.textBox_RuleList.Cursor = Cursors.Arrow;
         this.textBox_RuleList.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.textBox_RuleList.HideSelection = false;
         this.textBox_RuleList.Location = new Point(197, 558);
         this.textBox_RuleList.Multiline = true;
         this.textBox_RuleList.Name = "textBox_RuleList";
         this.textBox_RuleList.ReadOnly = true;
         this.textBox_RuleList.ScrollBars = ScrollBars.Vertical;
         this.textBox_RuleList.Size = new Size(487, 82);
         this.textBox_RuleList.TabIndex = 76;
         this.textBox_RuleList.Text = "12345678 ¦ 12345678 12345678 12345678¦ 12345678 12345678 12345678¦ yes";
         this.textBox_RuleList.WordWrap = false;
         this.textBox_RuleList.Click += new EventHandler(this.textBox_RuleList_Click);
         // label31
         this.label31.AutoSize = true;
         this.label31.Location = new Point(198, 542);
         this.label31.Name = "label31";
         this.label31.Size = new Size(477, 13);
         this.label31.TabIndex = 77;
         this.label31.Text = "Rule Nr.      Obj.1          Gr.1           SGr.1               Obj.2           Gr.2            SGr.2              Interaction";
         // btn_Delete
         this.btn_Delete.Location = new Point(198, 656);
         this.btn_Delete.Name = "btn_Delete";
         this.btn_Delete.Size = new Size(161, 23);
         this.btn_Delete.TabIndex = 78;
         this.btn_Delete.Text = "Delete Selected Rule";
         this.btn_Delete.UseVisualStyleBackColor = true;
         this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
         // label32
         this.label32.AutoSize = true;
         this.label32.Location = new Point(116, 561);
         this.label32.Name = "label32";
         this.label32.Size = new Size(73, 13);
         this.label32.TabIndex = 79;
         this.label32.Text = "Existing Rules";
         // btn_Add
         this.btn_Add.Location = new Point(523, 484);
         this.btn_Add.Name = "btn_Add";
         this.btn_Add.Size = new Size(161, 23);
         this.btn_Add.TabIndex = 80;
         this.btn_Add.Text = "Add New Rule";
         this.btn_Add.UseVisualStyleBackColor = true;
         this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(451, 52);
         this.label20.TabIndex = 81;
         this.label20.Text = resources.GetString("label20.Text");
         // EditInteractionRuleByGroup
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(698, 692);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.btn_Add);
         this.Controls.Add(this.label32);
         this.Controls.Add(this.btn_Delete);
         this.Controls.Add(this.label31);
         this.Controls.Add(this.textBox_RuleList);
         this.Controls.Add(this.fld_supergroupNr_B);
         this.Controls.Add(this.label30);
         this.Controls.Add(this.fld_supergroupNr_A);
         this.Controls.Add(this.fld_groupNr_B);
         this.Controls.Add(this.label29);
         this.Controls.Add(this.fld_groupNr_A);
         this.Controls.Add(this.label28);
         this.Controls.Add(this.label27);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.label25);
         this.Controls.Add(this.label24);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.label23);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.label26);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.label22);
         this.Controls.Add(this.btn_OK);
         this.Controls.Add(this.label21);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.fld_microbeNr_B);
         this.Controls.Add(this.fld_displayRule);
         this.Controls.Add(this.pictureBox2);
         this.Controls.Add(this.pictureBox3);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label10);
         this.Controls.Add(this.fld_microbeNr_A);
         this.Controls.Add(this.label19);
         this.Controls.Add(this.fld_microbeName_A);
         this.Controls.Add(this.fld_iActMode_B);
         this.Controls.Add(this.fld_microbeName_B);
         this.Controls.Add(this.fld_iActMode_A);
         this.Controls.Add(this.label11);
         this.Controls.Add(this.label12);
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.groupBox3);
         this.Controls.Add(this.groupBox4);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditInteractionRuleByGroup";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Edit Interaction Rules (Groups)";
         this.Load += new EventHandler(this.EditInteractionRuleByGroup_Load_1);
         ((ISupportInitialize)this.pictureBox3).EndInit();
         ((ISupportInitialize)this.pictureBox2).EndInit();
         ((ISupportInitialize)this.pictureBox1).EndInit();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.groupBox3.ResumeLayout(false);
         this.groupBox3.PerformLayout();
         this.groupBox4.ResumeLayout(false);
         this.groupBox4.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

		/// <summary>
		/// A positive nr opens an existing group rule for editing. Otherwise the form starts from
		/// Model.selectedObj and Model.selectedObj2.
		/// </summary>
		public EditInteractionRuleByGroup(int nr){  
			InitializeComponent();
         // Stored in the static field before Load runs, because the Load handler reads it from
         // there.
         iActRuleNr=nr;
		}
		private void EditInteractionRuleByGroup_Load_1(object sender, System.EventArgs e) {
         //> Mediate iActRule data >
         if (iActRuleNr>0){
         	// Record 0 becomes a working copy of rule iActRuleNr. Its obj1 and obj2 may then be in
         	// either order.
         	Transfer_toZeroRecord();
         }
         else{
            Model.iActRuleGrp[0].ClearRecord();
            // For a new rule the lower object number goes into obj1. For example, selected objects
            // 9 and 4 give obj1=4 and obj2=9.
            if (Model.selectedObj < Model.selectedObj2){
               Model.iActRuleGrp[0].obj1=Model.selectedObj;
               Model.iActRuleGrp[0].obj2 = Model.selectedObj2;
            }
            else{
               Model.iActRuleGrp[0].obj1 = Model.selectedObj2;
               Model.iActRuleGrp[0].obj2 = Model.selectedObj;
            }
            // Empties the list and marks it unbuilt. If no group rules exist, FindRuleIndex_Groups
            // returns without resetting lastLine, and setupAllVariables then shows the default
            // rule.
            textBox_RuleList.Text="";
            for(int i=0;i<maxLines;i++){
               theLines[i]="\0";
            }
            lastLine=-1;
         }
         // Lists existing rules for the working record's two objects and captures their indices
         // for the comparison made on OK.
         FindRuleIndex_Groups(Model.iActRuleGrp[0].obj1, Model.iActRuleGrp[0].obj2);
         //> setup all variables  >>
		   setupAllVariables();
         selectionActivated = false;
         btn_Delete.Enabled=false;
         // Taken after the listing so that Add numbers its lines above every existing rule index.
         initial_lastRuleNr = Model.lastiActRuleGrp;
		}
      
      /// <summary>
      /// Copies every field of rule iActRuleNr into record 0, which the rest of the form reads as
      /// the working record.
      /// </summary>
      private void Transfer_toZeroRecord(){
         //> Transfer all iActRules data >
         Model.iActRuleGrp[0].obj1 = Model.iActRuleGrp[iActRuleNr].obj1;
         Model.iActRuleGrp[0].obj2=Model.iActRuleGrp[iActRuleNr].obj2;
         Model.iActRuleGrp[0].grpNr1 = Model.iActRuleGrp[iActRuleNr].grpNr1;
         Model.iActRuleGrp[0].grpNr2=Model.iActRuleGrp[iActRuleNr].grpNr2;
         Model.iActRuleGrp[0].refObj1 = Model.iActRuleGrp[iActRuleNr].refObj1;
         Model.iActRuleGrp[0].refObj2=Model.iActRuleGrp[iActRuleNr].refObj2;
         Model.iActRuleGrp[0].state = Model.iActRuleGrp[iActRuleNr].state;
         Model.iActRuleGrp[0].inUse = Model.iActRuleGrp[iActRuleNr].inUse;
         Model.iActRuleGrp[0].selected = Model.iActRuleGrp[iActRuleNr].selected;
         Model.iActRuleGrp[0].grpLevel = Model.iActRuleGrp[iActRuleNr].grpLevel;
      }
      
      /// <summary>
      /// Writes record 0 back into rule ruleNr. The chained assignments keep the object and group
      /// numbers in locals for the marking below.
      /// </summary>
      private void Transfer_toRule(int ruleNr) {
         int m1 = Model.iActRuleGrp[ruleNr].obj1 = Model.iActRuleGrp[0].obj1;
         int m2 = Model.iActRuleGrp[ruleNr].obj2 = Model.iActRuleGrp[0].obj2;
         int gr1 = Model.iActRuleGrp[ruleNr].grpNr1 = Model.iActRuleGrp[0].grpNr1;
         int gr2 = Model.iActRuleGrp[ruleNr].grpNr2 = Model.iActRuleGrp[0].grpNr2;
         Model.iActRuleGrp[ruleNr].refObj1 = Model.iActRuleGrp[0].refObj1;
         Model.iActRuleGrp[ruleNr].refObj2 = Model.iActRuleGrp[0].refObj2;
         Model.iActRuleGrp[ruleNr].state = Model.iActRuleGrp[0].state;
         Model.iActRuleGrp[ruleNr].inUse = Model.iActRuleGrp[0].inUse;
         Model.iActRuleGrp[ruleNr].selected = Model.iActRuleGrp[0].selected;
         Model.iActRuleGrp[ruleNr].grpLevel = Model.iActRuleGrp[0].grpLevel;
         // Both objects named by the rule are flagged as having interaction rules.
         Model.objM[m1].iActRules=true;
         Model.objM[m2].iActRules=true;
         // >>> update all supergroup members >>> 
         int i;
         // grpLevel is ten times the first side's level plus the second side's level, where 0 is
         // object, 1 group and 2 supergroup. Levels 10 to 12 mean side one is a group, so every
         // object from 1 to lastMicrobe in group gr1 is flagged.
         switch (Model.iActRuleGrp[ruleNr].grpLevel){
            case   10:
            case   11:
            case   12:
               for(i=1;i<=Model.lastMicrobe;i++){
                  if(Model.objM[i].objGroupNr == gr1){
                     Model.objM[i].iActRules=true;
                  }
               }
               break;
         }      
         // Levels 1, 11 and 21 mean side two is a group, so every member of group gr2 is flagged.
         switch (Model.iActRuleGrp[ruleNr].grpLevel){
            case    1:
            case   11:
            case   21:
               for(i=1;i<=Model.lastMicrobe;i++){
                  if(Model.objM[i].objGroupNr == gr2){
                     Model.objM[i].iActRules=true;
                  }
               }
               break;
         }
         // Levels 20 to 22 mean side one is a supergroup, so gr1 is matched against objGroupNr_S1
         // instead.
         switch (Model.iActRuleGrp[ruleNr].grpLevel){
            case   20:
            case   21:
            case   22:
               for(i=1;i<=Model.lastMicrobe;i++){
                  if(Model.objM[i].objGroupNr_S1 == gr1){
                     Model.objM[i].iActRules=true;
                  }
               }
               break;
         }      
         // Levels 2, 12 and 22 mean side two is a supergroup, matched against objGroupNr_S1.
         switch (Model.iActRuleGrp[ruleNr].grpLevel){
            case    2:
            case   12:
            case   22:
               for(i=1;i<=Model.lastMicrobe;i++){
                  if(Model.objM[i].objGroupNr_S1 == gr2){
                     Model.objM[i].iActRules=true;
                  }
               }
               break;
         }
      }
      /// <summary>
      /// Refreshes every display field from the working record and theLines. Load, Add and Delete
      /// all call it after changing the list.
      /// </summary>
      private void setupAllVariables() {
         int i;
         int m1, m2;
         m1 = Model.iActRuleGrp[0].obj1;
         m2 = Model.iActRuleGrp[0].obj2;
         //> Fill all Input Fields accordingly   
			fld_microbeNr_A.Text = m1.ToString();
			fld_microbeNr_B.Text = m2.ToString();
         fld_groupNr_A.Text=Model.objM[m1].objGroupNr.ToString();
         fld_groupNr_B.Text=Model.objM[m2].objGroupNr.ToString();
         fld_supergroupNr_A.Text=Model.objM[m1].objGroupNr_S1.ToString();
         fld_supergroupNr_B.Text=Model.objM[m2].objGroupNr_S1.ToString();
			fld_microbeName_A.Text = Model.objM[m1].name;
			fld_microbeName_B.Text = Model.objM[m2].name;
			fld_iActMode_A.Text=Model.objM[m1].iActMode.ToString();
			fld_iActMode_B.Text=Model.objM[m2].iActMode.ToString();
         radio_obj1.Enabled=true;
         radio_obj2.Enabled=true;
         // A group or supergroup number of zero or less means the object has none, so that level
         // can't be chosen for that side.
         if (Model.objM[m1].objGroupNr <=0){
            radio_group1.Enabled=false;
         }
         if (Model.objM[m2].objGroupNr <=0){
            radio_group2.Enabled=false;
         }
         if (Model.objM[m1].objGroupNr_S1 <=0){
            radio_sGr1.Enabled=false;
         }
         if (Model.objM[m2].objGroupNr_S1 <=0){
            radio_sGr2.Enabled=false;
         }
         //-------------------------------------------
         int iActRulecont = lastLine+1;
         // When a listing exists, even an empty one, the working record's own state is shown as
         // yes or no.
         if (iActRulecont>0){
         	if(Model.iActRuleGrp[0].state==true){
         		fld_displayRule.Text="yes";
         	}
         	else{
         		fld_displayRule.Text="no";
         	}
         }
         // With lastLine at -1 the shown rule is instead derived from the two objects' interaction
         // modes.
         if (iActRulecont<=0){
         	SetDefaultRule();
         }
         if (lastLine >=0){
            for(i=0;i<=lastLine;i++){
            
            }
         }
			// Replaces the whole text of the list box. Any selection made there is lost.
			textBox_RuleList.Lines = theLines;
		}
      
      private void radio_noRule_CheckedChanged(object sender, System.EventArgs e){
      }
      
      /// <summary>
      /// Applies the edited list to the model. Lines are matched against the load-time rule indices
      /// by their leading number.
      /// </summary>
      private void btn_OK_Click(object sender, System.EventArgs e){
         int i,j,k1,k2,m1,m2, res, colNr1,colNr2, colLev;
         int[] RuleNrList = new int[maxLines];
         string[] aLine;
         string seps = " ";
      	
         Cursor.Current =Cursors.WaitCursor;
         bool retState, qualified, okFound;
         //> first gather current indices
         System.Text.RegularExpressions.Regex patSplit = new System.Text.RegularExpressions.Regex(seps);
         // Splitting on single spaces leaves the rule number as the first token. A line that does
         // not start with a number gets -1, and a line starting with a space keeps 0.
         if (lastLine >0){
            for (j=1;j<=lastLine;j++){
               aLine = patSplit.Split(theLines[j-1]);
               if (aLine[0].Length > 0){
                  if (Int32.TryParse(aLine[0], out res)){
                     RuleNrList[j]=res;
                  }
                  else{
                     RuleNrList[j]=-1;
                  }
               }
            }
         }
         //> Set state of deleted items to false >
         initial_lastLine = iActRuleIdx_Input[0];
         if (initial_lastLine > 0){
            for (i=1;i<=initial_lastLine;i++){
               retState=false;
               j=1;
               while (j <= lastLine && retState==false ){
                  if (iActRuleIdx_Input[i]==RuleNrList[j]){
                     retState=true;
                  }
                  j++;
               }
               if (retState==false){
                  Model.iActRuleGrp[iActRuleIdx_Input[i]].inUse = false;
               }
            }
         }
         //G> Now check for new items in the list >
         if (lastLine >0){
            // A line whose number matches no load-time index was added with Add. Because those
            // numbers start above Model.lastiActRuleGrp, existing lines never match here.
            for (j=1;j<=lastLine;j++){
               retState=false;
               i=1;
               while (i <= initial_lastLine && retState==false ){
                  if (iActRuleIdx_Input[i]==RuleNrList[j]){
                     retState=true;
                  }
                  i++;
               }
               if (retState==false){
                  colNr1=colNr2=-1;
                  qualified=false;
                  // Column code 0 means object, 1 group and 2 supergroup, the same digits used in
                  // grpLevel. The codes and the interaction are read back from the line itself.
                  colNr1=ColumnLevel(theLines[j-1], 8);
                  colNr2=ColumnLevel(theLines[j-1], 34);
                  // Offset 60 is where the interaction text starts, so a line ending "yes   "
                  // yields true.
                  qualified=theLines[j-1].Substring(60).StartsWith("yes");
                  k1=Model.iActRuleGrp[0].obj1;
                  k2=Model.iActRuleGrp[0].obj2;
                  // When obj1 is the higher number, the first set of columns holds the choices
                  // for object 2, as written by btn_Add.
                  if (k1 > k2){
                     k1=Model.iActRuleGrp[0].obj2;
                     k2=Model.iActRuleGrp[0].obj1;
                  }
                  // An object-level side leaves its number at 0. A group or supergroup side takes
                  // that object's group or supergroup number.
                  m1=m2=0;
                  if (colNr1==1){
                     m1 = Model.objM[k1].objGroupNr;
                  }
                  if (colNr1==2){
                     m1 = Model.objM[k1].objGroupNr_S1;
                  }
                  if (colNr2==1){
                     m2 = Model.objM[k2].objGroupNr;
                  }
                  if (colNr2==2){
                     m2 = Model.objM[k2].objGroupNr_S1;
                  }
                  // A rule with objects on both sides goes to the object rule table
                  // Model.iActRule. Any other combination becomes a group rule built from record
                  // 0.
                  if (colNr1==0 && colNr2==0){
                     Model.iActRule[0].CreateNew(k1,k2,qualified);
                  }
                  else{
                     Model.iActRuleGrp[0].CreateNew(k1,k2,m1,m2,colNr1,colNr2,qualified);
                  }
               }
            }
         }
         // The rule tree is rebuilt before closing so it shows the changes just made.
         ObjectTool.treeView1_setupiActRuleStructure();
         Close();
      }
      
      /// <summary>
      /// This returns the level of one side of a rule line: 0 object, 1 group, 2 supergroup, or
      /// -1 when all three 8-character columns from start hold "·".
      /// </summary>
      private static int ColumnLevel(string line, int start){
         // Tests the object, group and supergroup cells in that order and returns the first
         // non-empty one. For example, cells "·", "4" and "·" give 1.
         for(int c=0;c<3;c++){
            string field=line.Substring(start+8*c, 8).Trim();
            if (field.Length>0 && field!="·"){
               return c;
            }
         }
         // Returned when all three cells are blank or "·".
         return -1;
      }
      
      /// <summary>
      /// Closes without applying anything. Deletions and additions made in theLines are dropped.
      /// </summary>
      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
      
      /// <summary>
      /// Suggests an interaction from the two objects' modes without changing the model.
      /// </summary>
      private void SetDefaultRule(){
         int m1,m2;
      	string iActMode_1, iActMode_2;
         bool iAct;
      	
      	m1=(int)Model.objM[Model.iActRuleGrp[0].obj1].iActMode;
      	m2=(int)Model.objM[Model.iActRuleGrp[0].obj2].iActMode;
         // The answer is yes when both objects are ACTIVE or one is ACTIVE and the other PASSIVE.
         // Any other pair, including two PASSIVE objects, gives no.
         if      (m1==(int)interactionMode.ACTIVE  && m2==(int)interactionMode.ACTIVE) {
         	iAct = true;
         }
         else if (m1==(int)interactionMode.ACTIVE  && m2==(int)interactionMode.PASSIVE) {
         	iAct = true;
         }
         else if (m1==(int)interactionMode.PASSIVE && m2==(int)interactionMode.ACTIVE ) {
         	iAct = true;
         }
      	else {
         	iAct = false;
         }
      	if (iAct){
         	fld_displayRule.Text="yes";
      	}
      	else{
      		fld_displayRule.Text="no";
      	}
      }
      
   	/// <summary>
   	/// Lists in-use group rules as fixed-width lines in theLines and records their indices in
   	/// iActRuleIdx_Input. It returns the number of lines listed.
   	/// </summary>
   	private int FindRuleIndex_Groups(int ma, int mb) {
      	int j;
         int ma_Gr=0;
         int mb_Gr=0;
         int ma_SGr=0;
         int mb_SGr=0;
         int i1,i2,i3,i4;
         //> Reset zero record array >
      	for(j=0;j<maxLines;j++){
      		// Unused slots hold -1 so they can't match a rule number read from the list.
      		iActRuleIdx_Input[j]=-1;
      	}
      	// With no group rules, lastLine keeps whatever value it already had.
      	if (Model.lastiActRuleGrp<=0){
      		return 0;
      	}
         lastLine=0;
         int i,j_S,j_R,j_SR, m1,m2,m1gr,m2gr,m1sgr,m2sgr, count;
         i1=i2=i3=i4=0;
         string theLine, startLine, modus;
         startLine="          ";
         theLines[0]="no Rules found";
         m1 = ma;
         m2 = mb;
         m1gr = Model.objM[m1].objGroupNr;
         m2gr = Model.objM[m2].objGroupNr;
         m1sgr = Model.objM[m1].objGroupNr_S1;
         m2sgr = Model.objM[m2].objGroupNr_S1;
      	for(i=1;i<=Model.lastiActRuleGrp;i++){
            if (Model.iActRuleGrp[i].inUse==true){
               count=0;
               i1=i2=i3=i4=j_S=j_R=j_SR=0;
               // Each switch fills one cell according to grpLevel. For example, level 12 sets i2
               // from grpNr1 and j_SR from grpNr2, leaving the other cells 0 so they print as "·".
               switch (Model.iActRuleGrp[i].grpLevel){
                  case     0:          // <obj-1> <obj-2>
                  case     1:          // <obj-1> <grp-2>
                  case     2:          // <obj-1> <sGr-2>
                     i1 = Model.iActRuleGrp[i].obj1;
                        if (i1==m1){count++;}
                     break;
               }   
               switch (Model.iActRuleGrp[i].grpLevel){
                  case    10:          // <grp-1> <obj-2>
                  case    11:          // <grp-1> <grp-2>
                  case    12:          // <grp-1> <sGr-2>
                     i2 = Model.iActRuleGrp[i].grpNr1;
                        if (i2==m1gr){count++;}
                     break;
               }   
               switch (Model.iActRuleGrp[i].grpLevel){
                  case    20:          // <sGr-1> <obj-2>
                  case    21:          // <sGr-1> <grp-2>
                  case    22:          // <sGr-1> <sGr-2>
                     i3 = Model.iActRuleGrp[i].grpNr1;
                        if (i3==m1sgr){count++;}
                     break;
               }   
               switch (Model.iActRuleGrp[i].grpLevel){
                  case     0:          // <obj-1> <obj-2>
                  case    10:          // <grp-1> <obj-2>
                  case    20:          // <sGr-1> <obj-2>
                     j_R = Model.iActRuleGrp[i].obj2;
                        if (j_R==m2){count++;}
                     break;
               }   
               switch (Model.iActRuleGrp[i].grpLevel){
                  case     1:          // <obj-1> <grp-2>
                  case    11:          // <grp-1> <grp-2>
                  case    21:          // <sGr-1> <grp-2>
                     j_S = Model.iActRuleGrp[i].grpNr2;
                        if (j_S==m2gr){count++;}
                     break;
               }   
               switch (Model.iActRuleGrp[i].grpLevel){
                  case     2:          // <obj-1> <sGr-2>
                  case    12:          // <grp-1> <sGr-2>
                  case    22:          // <sGr-1> <sGr-2>
                     j_SR = Model.iActRuleGrp[i].grpNr2;
                        if (j_SR==m2sgr){count++;}
                     break;
               }   
               if (Model.iActRuleGrp[i].state){
                  modus="yes   ";
               }
               else{
                  modus="no    ";
               }
               // Stops adding lines at maxLines-1 listed rules, so the "\0" marker always fits.
               // Any further rules are left out of the list.
               if (lastLine < maxLines-1){
                  lastLine ++;
                  iActRuleIdx_Input[lastLine]=i;
                  // A number is padded with ten spaces and cut to the cell width. Rule 3 becomes
                  // "3" followed by seven spaces, and a number longer than eight characters would
                  // be cut short.
                  theLine=(i.ToString()+startLine).Substring(0, 8);
                  if (i1 >0){
                  	theLine=(theLine+i1.ToString()+startLine).Substring(0, 16);
                  }
                  else {
                  	theLine=(theLine+"·"+startLine).Substring(0, 16);
                  }
                  if (i2 >0){
                  	theLine=(theLine+i2.ToString()+startLine).Substring(0, 24);
                  }
                  else {
                  	theLine=(theLine+"·"+startLine).Substring(0, 24);
                  }
                  if (i3 >0){
                  	theLine=(theLine+i3.ToString()+startLine).Substring(0, 32)+"¦ ";
                  }
                  else {
                  	theLine=(theLine+"·"+startLine).Substring(0, 32)+"¦ ";
                  }
                  if (j_R >0){
                  	theLine=(theLine+j_R.ToString()+startLine).Substring(0, 42);
                  }
                  else {
                  	theLine=(theLine+"·"+startLine).Substring(0, 42);
                  }
                  if (j_S >0){
                  	theLine=(theLine+j_S.ToString()+startLine).Substring(0, 50);
                  }
                  else {
                  	theLine=(theLine+"·"+startLine).Substring(0, 50);
                  }
                  if (j_SR >0){
                  	theLine=(theLine+j_SR.ToString()+startLine).Substring(0, 58)+"¦ "+modus;
                  }
                  else {
                  	theLine=(theLine+"·"+startLine).Substring(0, 58)+"¦ "+modus;
                  }
                  // Line lastLine-1 receives the rule, and the next slot is set to "\0" until
                  // another rule overwrites it.
                  theLines[lastLine-1]=theLine;
                  theLines[lastLine]="\0";
               }
            }
      	}
			// The count is stored in slot 0 for btn_OK_Click, which compares it later.
			iActRuleIdx_Input[0]=lastLine;
         return lastLine;
      }
      
		
	/// <summary>
	/// Selects the clicked rule line and enables Delete. Clicks on the "\0" line or below change
	/// nothing.
	/// </summary>
	private void textBox_RuleList_Click(object sender, System.EventArgs e) {
		int currCharIndex, endCharIndexSelection;
      int currLineIndex;
		if (lastLine >=0){
			currCharIndex=textBox_RuleList.GetFirstCharIndexOfCurrentLine();
			currLineIndex=textBox_RuleList.GetLineFromCharIndex(currCharIndex);
			if (currLineIndex<lastLine && currLineIndex >=0 ){
				// The selection runs from the start of the clicked line to two characters before
				// the start of the following line, which is why each listed rule needs a line
				// after it.
				endCharIndexSelection=textBox_RuleList.GetFirstCharIndexFromLine(currLineIndex+1)-2;
				textBox_RuleList.Select(currCharIndex,endCharIndexSelection-currCharIndex+1);
            //> get  record nr.
            if (currLineIndex<lastLine){
            	int lenTotal, lenC1, lenC2;
            	string textLine1, textLine2;
               lenTotal=endCharIndexSelection-currCharIndex+1;
               lenC1=lenTotal/2;
               lenC2=lenTotal-lenC1;
               textLine1=textBox_RuleList.SelectedText;
               textLine1=textLine1.Substring(0, lenC1-1);
               textLine2=textBox_RuleList.SelectedText;
               textLine2=textLine2.Substring(lenC1, lenC2-1);
               // Delete reads this flag, so it acts only on a line chosen here.
               selectionActivated = true;
               btn_Delete.Enabled=true;
            }
            else{
               Model.Beep();
               selectionActivated = false;
               textBox_RuleList.DeselectAll();
               btn_Delete.Enabled=false;
               textBox_RuleList.Select(0,0);  // set cursor to start of Field
               textBox_RuleList.ScrollToCaret();
            }
			}
		}
		else{
			// With no listing built, the click is refused, the caret goes back to the start and
			// Delete stays disabled.
			Model.Beep();
         selectionActivated = false;
         textBox_RuleList.DeselectAll();
         btn_Delete.Enabled=false;
         textBox_RuleList.Select(0,0);  // set cursor to start of Field
         textBox_RuleList.ScrollToCaret();
		}
		return;
	}
        
   /// <summary>
   /// Removes the selected line from theLines only. btn_OK_Click later marks the missing rule
   /// unused.
   /// </summary>
   private void btn_Delete_Click(object sender, System.EventArgs e) {
   	int i,currCharIndex,endCharIndexSelection,currLineIndex, aValue;
   	string text;
      string seps = " ";
      if (selectionActivated==true){
         System.Text.RegularExpressions.Regex patSplit =
            new System.Text.RegularExpressions.Regex(seps);
         // The line is found again from the caret, since the list box may have changed since the
         // click.
         currCharIndex=textBox_RuleList.GetFirstCharIndexOfCurrentLine();
         currLineIndex=textBox_RuleList.GetLineFromCharIndex(currCharIndex);
         if (currLineIndex<lastLine && currLineIndex >=0 ){
            endCharIndexSelection=textBox_RuleList.GetFirstCharIndexFromLine(currLineIndex+1)-2;
            textBox_RuleList.Select(currCharIndex,endCharIndexSelection-currCharIndex+1);
            text=textBox_RuleList.SelectedText;
            if (currLineIndex<lastLine){
               string[] resulting = patSplit.Split(text);
               // Only a line that starts with a rule number is removed.
               if (resulting[0].Length>0 && Int32.TryParse(resulting[0], out aValue)){
                  //> move their lines up >
                  if (currLineIndex<lastLine-1){
                     for(i=currLineIndex;i<lastLine-1;i++){
                        theLines[i]=theLines[i+1];
                     }
                  }
                  lastLine-=1;
               }
            }
            theLines[lastLine]="\0";
            selectionActivated = false;
            textBox_RuleList.DeselectAll();
            btn_Delete.Enabled=false;
         }
         // Redraws the list and fields from theLines.
         setupAllVariables();
      }
   }

   /// <summary>
   /// Appends a new rule line built from the radio choices. The model stays unchanged until OK.
   /// </summary>
   private void btn_Add_Click(object sender, System.EventArgs e) {
   	// The counter advances before validation, so a rejected attempt still uses up a number.
   	int lineNr=++initial_lastRuleNr;
   	int m1,m1gr, m1sgr, m2, m2gr, m2sgr;
   	string newLine, startLine;
      startLine="          ";
   	int microbeNr=0;
   	string modus;
      modus="      ";
      // One level per side and one interaction choice must be checked before a line is built.
      bool validateData=true;
      //> validate data first
      if (!radio_obj1.Checked
            && !radio_group1.Checked
            && !radio_sGr1.Checked){
        validateData=false;
      }
      if (!radio_obj2.Checked
            && !radio_group2.Checked
            && !radio_sGr2.Checked){
        validateData=false;
      }
      if (!radio_doInteract.Checked
            && !radio_doNotInteract.Checked){
        validateData=false;
      }
      if (validateData==false){
         MessageBox.Show("please select a meaningful selection of radio buttons",
               "sonar",
               MessageBoxButtons.OK,
               MessageBoxIcon.Asterisk);
         return;
      } 
      // Unchosen group and supergroup cells stay 0 and print as "·". A side chosen at group or
      // supergroup level prints "·" in its object cell.
      m1gr=m2gr=m1sgr=m2sgr=0;
      m1 = Model.iActRuleGrp[0].obj1;
      m2 = Model.iActRuleGrp[0].obj2;
      // The first columns always describe the lower-numbered object. When obj1 is lower, side 1's
      // choice fills the first columns directly.
      if (m1 < m2){
         if (radio_obj1.Checked){
            m1=Model.iActRuleGrp[0].obj1;
         }
         else{
            if(radio_group1.Checked){
               m1gr=Model.objM[m1].objGroupNr;
            } 
            if (radio_sGr1.Checked){
               m1sgr=Model.objM[m1].objGroupNr_S1;
            }
            m1=0;
         }
         if (radio_obj2.Checked){
            m2=Model.iActRuleGrp[0].obj2;
         }
         else{
            if(radio_group2.Checked){
               m2gr=Model.objM[m2].objGroupNr;
            } 
            if (radio_sGr2.Checked){
               m2sgr=Model.objM[m2].objGroupNr_S1;
            }
            m2=0;
         }
      }
      else{
         // When obj1 is higher, side 1's choice fills the second columns and side 2's fills the
         // first. For example, obj1=7 and obj2=3 with "Object" on side 1 gives m2=7.
         if (radio_obj1.Checked){
            m2=Model.iActRuleGrp[0].obj1;
         }
         else{
            if(radio_group1.Checked){
               m2gr=Model.objM[m1].objGroupNr;
            } 
            if (radio_sGr1.Checked){
               m2sgr=Model.objM[m1].objGroupNr_S1;
            }
            m2=0;
         }
         if (radio_obj2.Checked){
            m1=Model.iActRuleGrp[0].obj2;
         }
         else{
            if(radio_group2.Checked){
               m1gr=Model.objM[m2].objGroupNr;
            } 
            if (radio_sGr2.Checked){
               m1sgr=Model.objM[m2].objGroupNr_S1;
            }
            m1=0;
         }
      }
      if (radio_doInteract.Checked){
      	modus="yes   ";
      }
      if (radio_doNotInteract.Checked){
      	modus="no    ";
      }
		
      // lineNr
      newLine=(lineNr.ToString()+startLine).Substring(0, 8);
      // m1
      if (m1 > 0){
      	// Uses the same cell widths and "·" placeholder as FindRuleIndex_Groups, so btn_OK_Click
      	// can read added lines at the same offsets.
      	newLine=(newLine+m1.ToString()+startLine).Substring(0, 16);
      }
      else {
      	newLine=(newLine+"·"+startLine).Substring(0, 16);
      }
      // m1gr
      if (m1gr > 0){
      	newLine=(newLine+m1gr.ToString()+startLine).Substring(0, 24);
      }
      else {
      	newLine=(newLine+"·"+startLine).Substring(0, 24);
      }
      // m1sgr
      if (m1sgr > 0){
      	newLine=(newLine+m1sgr.ToString()+startLine).Substring(0, 32)+"¦ ";
      }
      else {
      	newLine=(newLine+"·"+startLine).Substring(0, 32)+"¦ ";
      }
      // m2
      if (m2 > 0){
      	newLine=(newLine+m2.ToString()+startLine).Substring(0, 42);
      }
      else {
      	newLine=(newLine+"·"+startLine).Substring(0, 42);
      }
      // m2gr
      if (m2gr > 0){
      	newLine=(newLine+m2gr.ToString()+startLine).Substring(0, 50);
      }
      else {
      	newLine=(newLine+"·"+startLine).Substring(0, 50);
      }
      // m2sgr
      if (m2sgr > 0){
      	newLine=(newLine+m2sgr.ToString()+startLine).Substring(0, 58)+"¦ "+modus;
      }
      else {
      	newLine=(newLine+"·"+startLine).Substring(0, 58)+"¦ "+modus;
      }
		// The line goes straight after the lines already listed, and the list grows by one. The
		// "\0" entry after it marks the end of the list, as in FindRuleIndex_Groups.
		if (lastLine<0){
		   // Starts from 0 when no listing was built, so the first added line goes into slot 0.
		   lastLine=0;
		}
		lastLine++;
      theLines[lastLine]="\0";
      theLines[lastLine-1]=newLine;
      // Redraws the list and fields after the new line is added.
      setupAllVariables();
	}
   }
}

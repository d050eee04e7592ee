/*
 * Provides a dialog that changes one material property of the selected object and applies it to
 * the selected objects, the object's group or supergroup, or all objects. On load it derives the
 * scope from the selected object's group numbers and copies the object's material and colour
 * fields into record 0 of Model.objM, which serves as the working copy. Every later edit in the
 * controls writes into record 0. Values are converted between the dialog's unit system and
 * Model.calcSystem with SystemFactor.SysFactor, with the argument order deciding the direction. OK
 * copies record 0 back to the selected object, then pushes the chosen property to objects or links
 * in scope, and closes the dialog only when actionPerformed was set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sonar{
/// <summary>
/// The flag setupAllVar_active must bracket the setup calls in Load, because setting combo indices
/// there raises the same handlers a user pick does.
/// </summary>
public class EditMaterial_OneProperty : System.Windows.Forms.Form
{
   private System.ComponentModel.IContainer components = null;
   private System.Windows.Forms.Label label13;
   /// <summary>
   /// The item order is the case number used by setupValues, setupAllUnits, fld_value_Leave and
   /// btn_OK_Click: 0 placeholder, 1 material, 2 density, 3 young modulus, 4 strain limit, 5 color,
   /// 6 strain unlimited.
   /// </summary>
   private System.Windows.Forms.ComboBox cbo_property;
   private System.Windows.Forms.ComboBox cbo_UnitSystem;
   private System.Windows.Forms.Label label2;
   private System.Windows.Forms.Label label1;
   /// <summary>
   /// fld_value, cbo_Color, cbo_Material and checkBox1 sit on the same spot of the form, so
   /// setupValues makes only the editor for the current property visible.
   /// </summary>
   private System.Windows.Forms.TextBox fld_value;
   private System.Windows.Forms.Label label3;
   private System.Windows.Forms.Label unit_value;
   private System.Windows.Forms.RadioButton radio_all;
   private System.Windows.Forms.GroupBox groupBox2;
   private System.Windows.Forms.RadioButton radio_supergroup;
   private System.Windows.Forms.RadioButton radio_group;
   private System.Windows.Forms.RadioButton radio_selected;
   private System.Windows.Forms.Button btn_Cancel;
   private System.Windows.Forms.Button btn_OK;
   private System.Windows.Forms.Button btnGetColor;
   /// <summary>
   /// This combo is owner-drawn, so each entry is painted by cbo_Color_DrawItem as a colour swatch
   /// plus text.
   /// </summary>
   private System.Windows.Forms.ComboBox cbo_Color;
   private System.Windows.Forms.ColorDialog colorDialog1;
   private System.Windows.Forms.ComboBox cbo_Material;
   private System.Windows.Forms.Label label4;
   /// <summary>
   /// fld_msg is a read-only list of the quantities that the chosen property change also
   /// recalculates.
   /// </summary>
   private System.Windows.Forms.TextBox fld_msg;
   private System.Windows.Forms.CheckBox checkBox1;
   private System.Windows.Forms.TextBox fld_LinkType;
   private System.Windows.Forms.Label label6;
   private System.Windows.Forms.Label label5;
   private System.Windows.Forms.TextBox fld_MatModel;
   
   /// <summary>
   /// Index of the unit system picked in cbo_UnitSystem, used as one side of every SysFactor
   /// conversion.
   /// </summary>
   int dlgUnitSystem;
   /// <summary>
   /// setupAllCombo replaces this array with the model's own text array, so the three-element array
   /// created here is dropped.
   /// </summary>
   public string[] unitSystem=new string[3];
   /// <summary>
   /// Group or supergroup number that bounds the scope; btn_OK_Click sets it to 0 for the selected
   /// and all modes.
   /// </summary>
   int groupNr;
   /// <summary>
   /// The scope in effect, set by Load and setupRadios and derived again from the radio buttons in
   /// btn_OK_Click.
   /// </summary>
   Mode groupMode;
   /// <summary>
   /// Holds the unit system index that was current before the last change of cbo_UnitSystem.
   /// </summary>
   int oldDlgUnitSystem;
   /// <summary>
   /// Percentual strain limit of the selected object; a value of 0 or below makes setupValues
   /// refuse property 4.
   /// </summary>
   double strainLimit;
   /// <summary>
   /// Taken from the first link touching the selected object, changed through checkBox1, and handed
   /// to Link_setStrainUnlimited on OK.
   /// </summary>
   bool strainUnlimited;
                     
   /// <summary>
   /// True only while Load runs, so SetMaterialData ignores the material combo events raised during
   /// setup.
   /// </summary>
   bool setupAllVar_active;
      
//-------------------------------------------------------
   
	public EditMaterial_OneProperty()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}
	
   //-------------------------------------------------------
   
   protected override void Dispose(bool disposing)
   {
      // components stays null unless designer code creates it, so only a non-null container is
      // disposed.
      if(disposing && components!=null){
         components.Dispose();
      }
      base.Dispose(disposing);
   }
   
   //-------------------------------------------------------
   
   private void InitializeComponent()
   {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMaterial_OneProperty));
      this.label13 = new System.Windows.Forms.Label();
      this.cbo_property = new System.Windows.Forms.ComboBox();
      this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.fld_value = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.unit_value = new System.Windows.Forms.Label();
      this.radio_all = new System.Windows.Forms.RadioButton();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.radio_supergroup = new System.Windows.Forms.RadioButton();
      this.radio_group = new System.Windows.Forms.RadioButton();
      this.radio_selected = new System.Windows.Forms.RadioButton();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.btn_OK = new System.Windows.Forms.Button();
      this.btnGetColor = new System.Windows.Forms.Button();
      this.cbo_Color = new System.Windows.Forms.ComboBox();
      this.colorDialog1 = new System.Windows.Forms.ColorDialog();
      this.cbo_Material = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.fld_msg = new System.Windows.Forms.TextBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.fld_LinkType = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.fld_MatModel = new System.Windows.Forms.TextBox();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(12, 14);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(359, 52);
      this.label13.TabIndex = 194;
      this.label13.Text = resources.GetString("label13.Text");
      // 
      // cbo_property
      // 
      this.cbo_property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbo_property.FormattingEnabled = true;
      this.cbo_property.Items.AddRange(new object[] {
         "select a material property...",
         "material",
         "density",
         "young modulus",
         "max. percental strain",
         "color",
         "strain unlimited"});
      this.cbo_property.Location = new System.Drawing.Point(105, 183);
      this.cbo_property.Name = "cbo_property";
      this.cbo_property.Size = new System.Drawing.Size(191, 21);
      this.cbo_property.TabIndex = 193;
      this.cbo_property.SelectedIndexChanged += new System.EventHandler(this.cbo_property_SelectedIndexChanged);
      // 
      // cbo_UnitSystem
      // 
      this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbo_UnitSystem.DropDownWidth = 170;
      this.cbo_UnitSystem.FormattingEnabled = true;
      this.cbo_UnitSystem.Location = new System.Drawing.Point(105, 95);
      this.cbo_UnitSystem.Name = "cbo_UnitSystem";
      this.cbo_UnitSystem.Size = new System.Drawing.Size(191, 21);
      this.cbo_UnitSystem.TabIndex = 192;
      this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 186);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(86, 13);
      this.label2.TabIndex = 196;
      this.label2.Text = "Material Property";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(13, 98);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(85, 13);
      this.label1.TabIndex = 195;
      this.label1.Text = "use unit system :";
      // 
      // fld_value
      // 
      this.fld_value.Location = new System.Drawing.Point(105, 298);
      this.fld_value.Name = "fld_value";
      this.fld_value.Size = new System.Drawing.Size(191, 20);
      this.fld_value.TabIndex = 197;
      this.fld_value.Leave += new System.EventHandler(this.fld_value_Leave);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 300);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(87, 13);
      this.label3.TabIndex = 198;
      this.label3.Text = "value .................";
      // 
      // unit_value
      // 
      this.unit_value.AutoSize = true;
      this.unit_value.Location = new System.Drawing.Point(302, 301);
      this.unit_value.Name = "unit_value";
      this.unit_value.Size = new System.Drawing.Size(22, 13);
      this.unit_value.TabIndex = 199;
      this.unit_value.Text = "[ - ]";
      // 
      // radio_all
      // 
      this.radio_all.AutoSize = true;
      this.radio_all.Location = new System.Drawing.Point(90, 78);
      this.radio_all.Name = "radio_all";
      this.radio_all.Size = new System.Drawing.Size(72, 17);
      this.radio_all.TabIndex = 3;
      this.radio_all.TabStop = true;
      this.radio_all.Text = "all objects";
      this.radio_all.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.radio_all);
      this.groupBox2.Controls.Add(this.radio_supergroup);
      this.groupBox2.Controls.Add(this.radio_group);
      this.groupBox2.Controls.Add(this.radio_selected);
      this.groupBox2.Location = new System.Drawing.Point(15, 343);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(281, 99);
      this.groupBox2.TabIndex = 200;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "append new value to...";
      // 
      // radio_supergroup
      // 
      this.radio_supergroup.AutoSize = true;
      this.radio_supergroup.Location = new System.Drawing.Point(90, 61);
      this.radio_supergroup.Name = "radio_supergroup";
      this.radio_supergroup.Size = new System.Drawing.Size(110, 17);
      this.radio_supergroup.TabIndex = 2;
      this.radio_supergroup.TabStop = true;
      this.radio_supergroup.Text = "object supergroup";
      this.radio_supergroup.UseVisualStyleBackColor = true;
      // 
      // radio_group
      // 
      this.radio_group.AutoSize = true;
      this.radio_group.Location = new System.Drawing.Point(90, 44);
      this.radio_group.Name = "radio_group";
      this.radio_group.Size = new System.Drawing.Size(84, 17);
      this.radio_group.TabIndex = 1;
      this.radio_group.TabStop = true;
      this.radio_group.Text = "object group";
      this.radio_group.UseVisualStyleBackColor = true;
      // 
      // radio_selected
      // 
      this.radio_selected.AutoSize = true;
      this.radio_selected.Location = new System.Drawing.Point(90, 27);
      this.radio_selected.Name = "radio_selected";
      this.radio_selected.Size = new System.Drawing.Size(102, 17);
      this.radio_selected.TabIndex = 0;
      this.radio_selected.TabStop = true;
      this.radio_selected.Text = "selected objects";
      this.radio_selected.UseVisualStyleBackColor = true;
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Location = new System.Drawing.Point(105, 469);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(105, 24);
      this.btn_Cancel.TabIndex = 202;
      this.btn_Cancel.Text = "Cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      // 
      // btn_OK
      // 
      this.btn_OK.Location = new System.Drawing.Point(216, 469);
      this.btn_OK.Name = "btn_OK";
      this.btn_OK.Size = new System.Drawing.Size(80, 24);
      this.btn_OK.TabIndex = 201;
      this.btn_OK.Text = "OK";
      this.btn_OK.UseVisualStyleBackColor = true;
      this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
      // 
      // btnGetColor
      // 
      this.btnGetColor.Location = new System.Drawing.Point(302, 295);
      this.btnGetColor.Name = "btnGetColor";
      this.btnGetColor.Size = new System.Drawing.Size(75, 23);
      this.btnGetColor.TabIndex = 204;
      this.btnGetColor.Text = "Color Table";
      this.btnGetColor.UseVisualStyleBackColor = true;
      this.btnGetColor.Click += new System.EventHandler(this.btnGetColor_Click);
      // 
      // cbo_Color
      // 
      this.cbo_Color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbo_Color.DropDownHeight = 400;
      this.cbo_Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbo_Color.DropDownWidth = 146;
      this.cbo_Color.FormattingEnabled = true;
      this.cbo_Color.IntegralHeight = false;
      this.cbo_Color.Location = new System.Drawing.Point(105, 297);
      this.cbo_Color.Name = "cbo_Color";
      this.cbo_Color.Size = new System.Drawing.Size(191, 21);
      this.cbo_Color.TabIndex = 203;
      this.cbo_Color.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbo_Color_DrawItem);
      this.cbo_Color.SelectedIndexChanged += new System.EventHandler(this.cbo_Color_SelectedIndexChanged);
      // 
      // cbo_Material
      // 
      this.cbo_Material.FormattingEnabled = true;
      this.cbo_Material.Location = new System.Drawing.Point(105, 297);
      this.cbo_Material.Name = "cbo_Material";
      this.cbo_Material.Size = new System.Drawing.Size(192, 21);
      this.cbo_Material.TabIndex = 205;
      this.cbo_Material.SelectedIndexChanged += new System.EventHandler(this.cbo_Material_SelectedIndexChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(12, 214);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(76, 13);
      this.label4.TabIndex = 206;
      this.label4.Text = "Dependencies";
      // 
      // fld_msg
      // 
      this.fld_msg.Location = new System.Drawing.Point(105, 210);
      this.fld_msg.Multiline = true;
      this.fld_msg.Name = "fld_msg";
      this.fld_msg.ReadOnly = true;
      this.fld_msg.Size = new System.Drawing.Size(191, 81);
      this.fld_msg.TabIndex = 207;
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(105, 299);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(67, 17);
      this.checkBox1.TabIndex = 208;
      this.checkBox1.Text = "unlimited";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // fld_LinkType
      // 
      this.fld_LinkType.Enabled = false;
      this.fld_LinkType.Location = new System.Drawing.Point(105, 153);
      this.fld_LinkType.Name = "fld_LinkType";
      this.fld_LinkType.Size = new System.Drawing.Size(85, 20);
      this.fld_LinkType.TabIndex = 1;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(12, 156);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(88, 13);
      this.label6.TabIndex = 211;
      this.label6.Text = "Link Combination";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(12, 129);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(76, 13);
      this.label5.TabIndex = 212;
      this.label5.Text = "Material Model";
      // 
      // fld_MatModel
      // 
      this.fld_MatModel.Enabled = false;
      this.fld_MatModel.Location = new System.Drawing.Point(105, 126);
      this.fld_MatModel.Name = "fld_MatModel";
      this.fld_MatModel.Size = new System.Drawing.Size(272, 20);
      this.fld_MatModel.TabIndex = 213;
      // 
      // EditMaterial_OneProperty
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(398, 505);
      this.ControlBox = false;
      this.Controls.Add(this.fld_MatModel);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.fld_LinkType);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.cbo_Color);
      this.Controls.Add(this.fld_msg);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.cbo_Material);
      this.Controls.Add(this.btnGetColor);
      this.Controls.Add(this.btn_Cancel);
      this.Controls.Add(this.btn_OK);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.unit_value);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.fld_value);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.cbo_property);
      this.Controls.Add(this.cbo_UnitSystem);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EditMaterial_OneProperty";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " Edit Material Property";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.EditMaterial_OneProperty_Load);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
   }
	
   //-------------------------------------------------------
	
   private void EditMaterial_OneProperty_Load(object sender, System.EventArgs e)
	 {
	  	// This is set first because setupAllCombo sets cbo_Material.SelectedIndex. Without the
	  	// flag, that event would overwrite the copied density and modulus with values from the
	  	// material table.
	  	setupAllVar_active=true;
	  	
	  	// These are the defaults for the case with no selected object. The branches below then
	  	// replace them.
	  	groupNr=0;
	  	groupMode=Mode.NO_MODE;
	  	
	  	// Record 0 is the working copy, so only an index above 0 names a real object.
	  	int selObjNr=Model.selectedObj;
      if(selObjNr>0){
      	// Supergroup membership is tested before group membership. An object with both numbers set
      	// therefore gets supergroup scope.
      	if(Model.objM[selObjNr].objGroupNr_S1>0){
      		radio_supergroup.Checked=true;
      		groupNr=Model.objM[selObjNr].objGroupNr_S1;
      		groupMode=Mode.MICROBE_SUPERGROUP;
      	}
      	else if(Model.objM[selObjNr].objGroupNr>0){
      		radio_group.Checked=true;
      		groupNr=Model.objM[selObjNr].objGroupNr;
      		groupMode=Mode.MICROBE_GROUP;
      	}
      	else{
      		radio_selected.Checked=true;
      		groupMode=Mode.SELECTED_MODE;
      	}
      }
      else{
      	radio_all.Checked=true;
      	groupMode=Mode.ALL_MODE;
      }
      
      // The radios that cannot apply are disabled. All mode leaves only "all", group mode drops
      // supergroup, and selected mode drops group and supergroup.
      if(radio_all.Checked){
      	radio_selected.Enabled=false;
      	radio_group.Enabled=false;
      	radio_supergroup.Enabled=false;
      }
      else if(radio_group.Checked){
      	radio_supergroup.Enabled=false;
      }
      else if(radio_selected.Checked){
      	radio_group.Enabled=false;
      	radio_supergroup.Enabled=false;
      }
      
      
      // These visibility settings are provisional. The property combo starts at the placeholder,
      // so setupValues hides every editor again.
      cbo_Color.Visible=false;
      btnGetColor.Visible=false;
      fld_value.Visible=true;
      unit_value.Visible=true;
      cbo_Material.Visible=false;
      
      // The order matters. setupValues reads ro and Emodul from record 0, so record 0 must be
      // filled first. Also, setupAllCombo sets cbo_property to index 0, which raises its handler;
      // setupRadios then disables every radio until a property is picked.
      this.transferToZeroRecord();
      this.setupAllCombo();
      this.setupValues();
      this.setupAllUnits();
      
      // The flag is cleared only after all setup calls. From here on, a material pick by the user
      // loads that material's density and modulus.
      setupAllVar_active=false; //must be here !!!
   }
   
   
   //--------------------------------------------------
   
   private void transferToZeroRecord()
   {int kk;
   
   	// With no selection obj is 0, and the copies below copy record 0 onto itself.
   	int obj=Model.selectedObj;
    	
    	// The field is cleared first so it stays empty when no link touches the object.
    	fld_LinkType.Text="";
    	
    	// Material, density, mass, tta and modulus go into the working record. btn_OK_Click copies
    	// the same fields back in the same order.
    	Model.objM[0].material=Model.objM[obj].material;
    	Model.objM[0].matRefNr=Model.objM[obj].matRefNr;
    	Model.objM[0].ro=Model.objM[obj].ro;
    	Model.objM[0].M=Model.objM[obj].M;
    	Model.objM[0].tta=Model.objM[obj].tta;
    	Model.objM[0].Emodul=Model.objM[obj].Emodul;
    	
    	Model.objM[0].colorIndex=Model.objM[obj].colorIndex;
    	Model.objM[0].colorName=Model.objM[obj].colorName;
    	Model.objM[0].cRed=Model.objM[obj].cRed;
    	Model.objM[0].cGreen=Model.objM[obj].cGreen;
    	Model.objM[0].cBlue=Model.objM[obj].cBlue;
    	
    	// The strain limit is kept in the field rather than in record 0, and setupValues shows it
    	// unconverted.
    	strainLimit=Model.objM[obj].getPercentualStrainLimit();
    	
    	// Because && binds tighter than ||, a link matches when either end is an OBJECT with this
    	// number. The first matching link sets the material model, link type and strainUnlimited,
    	// and the return stops the search. Without a match, fld_MatModel and strainUnlimited keep
    	// their earlier values.
    	for(kk=1;kk<=Model.lastLink;kk++){
    	  if(Model.objK[kk].class1==objectClass.OBJECT && Model.objK[kk].obj1==obj
    	  || Model.objK[kk].class2==objectClass.OBJECT && Model.objK[kk].obj2==obj){
    	     fld_MatModel.Text=Model.objK[kk].matModel.ToString();
    	 
    	     // The numbered variants of a link function collapse to one family name. Any other
    	     // function shows as NORMAL.
    	     switch(Model.objK[kk].fct){
    	     	case linkFunction.CTR120_1:
    	     	case linkFunction.CTR120_2:
    	     	case linkFunction.CTR120_3:
    	     	case linkFunction.CTR120_4:
    	     	    fld_LinkType.Text="CTR120";
    	     	    break;
    	     	    
    	     	case linkFunction.EXCL120_1:
    	     	case linkFunction.EXCL120_2:
    	     	case linkFunction.EXCL120_3:
    	     	  fld_LinkType.Text="EXCL120";
    	     	  break;
             
             case linkFunction.NBT:
             	 fld_LinkType.Text="NBT";
             	 break;
             	
             case linkFunction.NNB_N1:
    	     	case linkFunction.NNB_N2:
    	     	case linkFunction.NNB_B:
    	     	  fld_LinkType.Text="NNB";
    	     	  break;
    	     	  
             default:
             	 fld_LinkType.Text="NORMAL";
             	 break;
    	     }
    	     
    	     strainUnlimited=Model.objK[kk].strengthUnlimited;
    	     return;
    	  }
    	}
   }
   
   //-------------------------------------------------------
        
   private void setupAllCombo()
    {       
       // This takes a reference to the model's array, and the three Add calls assume it has at
       // least three entries.
       unitSystem=Model.unitSystem_model_Text;
            
       cbo_UnitSystem.Items.Add(unitSystem[0]);
       cbo_UnitSystem.Items.Add(unitSystem[1]);
       cbo_UnitSystem.Items.Add(unitSystem[2]);
       // Selecting 0 and then the preferred index raises cbo_UnitSystem_SelectedIndexChanged each
       // time the index changes. That handler keeps dlgUnitSystem equal to the combo index.
       cbo_UnitSystem.SelectedIndex=0;
       
       dlgUnitSystem=Model.Pref_userUnitSystem;
       cbo_UnitSystem.SelectedIndex=Model.Pref_userUnitSystem;

       // The placeholder entry is selected so no property editor is active until the user chooses
       // one.
       cbo_property.SelectedIndex=0;
       
       //colours
       int kk;
       for(kk=0;kk<Model.lastStdColorTextItem;kk++){
     	   cbo_Color.Items.Add(Model.standardColor_Text[kk]);
       }
       
       // A negative colour index is reset to 0 on the real object, not on record 0, because
       // SelectedIndex cannot take it.
       if(Model.objM[Model.selectedObj].colorIndex<0)Model.objM[Model.selectedObj].colorIndex=0;
       // This raises cbo_Color_SelectedIndexChanged, which writes the same index into record 0.
       cbo_Color.SelectedIndex=Model.objM[Model.selectedObj].colorIndex;
       
       //materials
       for(kk=0;kk<Model.lastStdMaterialTextItem;kk++){
     	   cbo_Material.Items.Add(Model.standardMaterial_Text[kk]);
       }
       
       // matRefNr is used directly as a list index, so it must lie within the standard material
       // list.
       cbo_Material.SelectedIndex=Model.objM[Model.selectedObj].matRefNr;
    }
   
   //-----------------------------------------------------
   
   private void setupAllUnits()
   {
   	 // The unit label depends on the property and on dlgUnitSystem. For example, property 3 with
   	 // unit system 1 gives "[g/cm µs2]", while unit systems 1 and 2 share "[g/cm3]" for density.
   	 switch(cbo_property.SelectedIndex){
   	 	  case 2: //density
   	 	      switch(dlgUnitSystem){
   	 	    	    case 0: unit_value.Text="[kg/m3]"; break;
   	 	  	        case 1: unit_value.Text="[g/cm3]"; break;
   	 	  	        case 2: unit_value.Text="[g/cm3]"; break;
   	 	  	        // An unit system index outside 0 to 2 returns early and leaves the previous
   	 	  	        // label in place.
   	 	  	        default: return;
   	 	  	     }
   	 	  	     break;
   	 	  
   	 	  case 3: //young modulus
   	 	       switch(dlgUnitSystem){
   	 	    	    case 0: unit_value.Text="[N/m2]"; break;
   	 	  	        case 1: unit_value.Text="[g/cm µs2]"; break;
   	 	  	        case 2: unit_value.Text="[g/cm s2]"; break;
   	 	  	        default: return;
   	 	  	    }
   	 	  	    break;
   	 	  
   	 	  // The strain limit is a percentage in every unit system.
   	 	  case 4: //strain limit
   	 	       unit_value.Text="[%]";
   	 	       break;
   	 	  	     
   	 	  default:
   	 	     unit_value.Text="[-]"; break;
   	  }
   }
     
//------------------------------------------------------
   
   private void setupValues()
   {double fac,value;
   
   	// Each case shows the editor for its property and lists the dependent quantities in fld_msg.
   	// Cases 2 and 3 fill fld_value from record 0 in dialog units.
   	switch(cbo_property.SelectedIndex){
   		case 1: //material
    	    cbo_Color.Visible=false;
    	    btnGetColor.Visible=false;
    	    fld_value.Visible=false;
    	    unit_value.Visible=false;
    	    cbo_Material.Visible=true;
    	    
    	    // The message differs by scope because btn_OK_Click also writes Emodul for groups and
    	    // supergroups, but not for selected or all objects.
    	    if(groupMode==Mode.SELECTED_MODE || groupMode==Mode.ALL_MODE){
             	fld_msg.Text="> density\r\n> mass\r\n> moment of inertia";
            }
            else{
    	       fld_msg.Text="> density\r\n> mass\r\n> moment of inertia\r\n> young modulus\r\n> all related Link constants are recalc.";
    	    }
    	     
    	    checkBox1.Visible=false;
    	    break;
    	 
    	 case 2: //density
    	    cbo_Color.Visible=false;
    	    btnGetColor.Visible=false;
    	    fld_value.Visible=true;
    	    unit_value.Visible=true;
    	    cbo_Material.Visible=false;
    	     
    	    // The arguments run from Model.calcSystem to dlgUnitSystem, so the stored value, coded
    	    // 13 for density, converts into dialog units. fld_value_Leave and btn_OK_Click swap
    	    // the first two arguments to convert back.
    	    fac=SystemFactor.SysFactor(Model.calcSystem,dlgUnitSystem,13); //density
    	    value=fac * Model.objM[0].ro;
    	    // The value is cast to float only for display, to shorten the digits shown. Record 0
    	    // keeps the double.
    	    fld_value.Text=((float)value).ToString();
    	    
    	    fld_msg.Text="> mass\r\n> moment of inertia";
    	     
    	    checkBox1.Visible=false;
    	    break;
    	   
    	 case 3: //"Young modulus"
    	    // Young modulus needs group scope. Resetting the combo to 0 raises the property
    	    // handler again, which runs setupValues with the default branch and hides all editors,
    	    // and the return then skips the rest of this case.
    	    if(groupMode==Mode.ALL_MODE || groupMode==Mode.SELECTED_MODE){
    	      Model.Beep();
             	MessageBox.Show("this property is only accessible for groups","sonar",
                			MessageBoxButtons.OK,MessageBoxIcon.Information);
             	cbo_property.SelectedIndex=0;
    	      return;
    	    }
    	     
    	    cbo_Color.Visible=false;
    	    btnGetColor.Visible=false;
    	    fld_value.Visible=true;
    	    unit_value.Visible=true;
    	    cbo_Material.Visible=false;
    	     
    	    fac=SystemFactor.SysFactor(Model.calcSystem,dlgUnitSystem,16); //Emodul
    	    value=fac * Model.objM[0].Emodul;
    	    fld_value.Text=((float)value).ToString();
    	    
    	    fld_msg.Text="> all related Link constants are recalc.\r\n> Link combinations are considered";
    	     
    	    checkBox1.Visible=false;
    	    break;
    	    
    	 case 4: //"strain limit"
    	    if(groupMode==Mode.ALL_MODE || groupMode==Mode.SELECTED_MODE){
    	      Model.Beep();
             	MessageBox.Show("this property is only accessible for groups","sonar",
                			MessageBoxButtons.OK,MessageBoxIcon.Information);
             	cbo_property.SelectedIndex=0;
    	      return;
    	    }
    	  
    	    // The strain limit is shown as stored, with no unit factor, because it is a
    	    // percentage.
    	    value=strainLimit;
    	    
    	    if(value>0.0){
    	       cbo_Color.Visible=false;
    	       btnGetColor.Visible=false;
    	       fld_value.Visible=true;
    	       unit_value.Visible=true;
    	       cbo_Material.Visible=false;
    	     
    	       fld_value.Text=value.ToString();
    	    }
    	    else {
    	    	  Model.Beep();
             	  MessageBox.Show("the material-model of this object doesn't use a strain limit","sonar",
                			              MessageBoxButtons.OK,MessageBoxIcon.Information);
             	  // A limit of 0 or below means the object's material model has no strain limit,
             	  // so the property is reset to the placeholder.
             	  cbo_property.SelectedIndex=0;
             }
             
             fld_msg.Text="> no dependencies";
    	     
    	     checkBox1.Visible=false;
    	     break;
    	     
    	 case 5: //"colours"
    	    cbo_Color.Visible=true;
    	    btnGetColor.Visible=true;
    	    fld_value.Visible=false;
    	    unit_value.Visible=false;
    	    cbo_Material.Visible=false;
    	     
    	    fld_msg.Text="> no dependencies";
    	     
    	    checkBox1.Visible=false;
    	    break;
    	    
    	 case 6: //"strain unlimited"
    	    cbo_Color.Visible=false;
    	    btnGetColor.Visible=false;
    	    fld_value.Visible=false;
    	    unit_value.Visible=false;
    	    cbo_Material.Visible=false;
    	     
    	    fld_msg.Text="> no dependencies";
    	     
    	    checkBox1.Visible=true;
             // The box starts from the value read off the first link. Setting Checked raises
             // checkBox1_CheckedChanged whenever the state changes.
             checkBox1.Checked=strainUnlimited;

    	    break;
    	 
    	 default:
    	    cbo_Color.Visible=false;
    	    btnGetColor.Visible=false;
    	    fld_value.Visible=false;
    	    unit_value.Visible=false;
    	    cbo_Material.Visible=false;
    	     
    	    fld_msg.Text="";
    	    checkBox1.Visible=false;
               break;
       }
   }
   
   //-----------------------------------------------------
   
   private void setupRadios()
   {
     // All radios are disabled first and enabled again only once a real property is chosen. This
     // also rewrites groupNr and groupMode from the selected object.
     radio_selected.Enabled=false;
     radio_group.Enabled=false;
     radio_supergroup.Enabled=false;
     radio_all.Enabled=false;
     
     if(cbo_property.SelectedIndex>0){
       int objNr=Model.selectedObj;

      if(objNr>0){
       	radio_selected.Enabled=true;
       	
       	// An object in a supergroup enables all four scopes. An object in a plain group enables
       	// all except supergroup.
       	if(Model.objM[objNr].objGroupNr_S1>0){
      	   radio_group.Enabled=true;
      	   radio_supergroup.Enabled=true;
      	   groupNr=Model.objM[objNr].objGroupNr_S1;
      	   groupMode=Mode.MICROBE_SUPERGROUP;
      	   radio_all.Enabled=true;
      	}
      	
      	else if(Model.objM[objNr].objGroupNr>0){
      	   radio_group.Enabled=true;
      		groupNr=Model.objM[objNr].objGroupNr;
      		groupMode=Mode.MICROBE_GROUP;
      		radio_all.Enabled=true;
      	}
      	
      	else if(groupMode==Mode.SELECTED_MODE){
      	   radio_selected.Enabled=true;
      		radio_all.Enabled=true;
      	}
      }
      else if(groupMode==Mode.ALL_MODE){
      	radio_all.Enabled=true;
      }
     }
   }
   
   //-----------------------------------------------------------
  	
   //-----------------------------------------------------
   // event handling
   //-----------------------------------------------------
   
   private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		 // The new index is taken before setupValues runs, so the value is converted afresh from
		 // record 0's calculation-system value. Repeated unit switches therefore do not accumulate
		 // rounding.
		 oldDlgUnitSystem=dlgUnitSystem;
		 dlgUnitSystem=cbo_UnitSystem.SelectedIndex;
		    
       setupValues();
   	 setupAllUnits();
   }
     
   //	-----------------------------------------------------
      
   private void cbo_property_SelectedIndexChanged(object sender, System.EventArgs e)
	{
	   // This order refreshes the editor and value, then the unit label, then the scope radios for
	   // the newly chosen property.
	   setupValues();
   	setupAllUnits();
   	
   	setupRadios();
   }
   
	//	-----------------------------------------------------
   
   private void fld_value_Leave(object sender, System.EventArgs e)
   {double val,fac;
   
   	 // The dependency text is cleared on every exit from the field.
   	 fld_msg.Text="";
    	 
    	 // The text is parsed with the current culture's number format. Text that does not parse
    	 // leaves record 0 unchanged.
    	 if(double.TryParse(fld_value.Text,out val)){
    	 	  switch(cbo_property.SelectedIndex){
   		     // Only density and modulus are stored here. The strain limit is read again from
   		     // fld_value in btn_OK_Click.
   		     case 0:
   		     case 1:
   		     case 4:
   		     case 5:
   		     case 6:
   		        break;
   		     
   		     case 2:
   		        // The swapped argument order converts the typed value from dialog units back into
   		        // Model.calcSystem units before it is stored.
   		        fac=SystemFactor.SysFactor(dlgUnitSystem,Model.calcSystem,13); //density
   		        Model.objM[0].ro=fac*val; break;
   		        
   		     case 3:
   		        fac=SystemFactor.SysFactor(dlgUnitSystem,Model.calcSystem,16); //Emodul
   		        Model.objM[0].Emodul=fac*val; break;
      	   }
      	}
   }
   
	//	-----------------------------------------------------
   
   private void cbo_Material_SelectedIndexChanged(object sender, System.EventArgs e)
   {
    	// The combo index itself is the material reference number, and it stays consistent with
    	// the table in SetMaterialData.
    	Model.objM[0].matRefNr=cbo_Material.SelectedIndex;
    	this.SetMaterialData(Model.objM[0].matRefNr);
   }
       
   //	-----------------------------------------------------
   
   private void SetMaterialData(int refNr)
   {
   	 // This is skipped during Load, so the object's own density and modulus survive the initial
   	 // combo selection.
   	 if(!setupAllVar_active){
      //ro | E
       switch(refNr){
          // Index 0 and any index without a case leave ro and Emodul unchanged. The others write
          // fixed pairs into record 0 with no SysFactor conversion; for example, refNr 2 gives ro
          // 2.7 and Emodul 0.7.
          case 0: break;
          case 1:
             Model.objM[0].ro=7.8; Model.objM[0].Emodul=2.1; break;
          case 2:
             Model.objM[0].ro=2.7; Model.objM[0].Emodul=0.7; break;
          case 3:
             Model.objM[0].ro=4.5; Model.objM[0].Emodul=1.052; break;
          case 4:
          	 Model.objM[0].ro=8.3; Model.objM[0].Emodul=1.040; break;
          case 5:
             Model.objM[0].ro=8.8; Model.objM[0].Emodul=1.160; break;
          case 6:
             Model.objM[0].ro=8.9; Model.objM[0].Emodul=1.000; break;
          case 7:
             Model.objM[0].ro=11.34; Model.objM[0].Emodul=0.16; break;
          case 8:
             Model.objM[0].ro=7.29; Model.objM[0].Emodul=0.55; break;
          case 9:
             Model.objM[0].ro=7.14; Model.objM[0].Emodul=0.94; break;
          case 10:
             Model.objM[0].ro=8.86; Model.objM[0].Emodul=1.97; break;
          case 11:
             Model.objM[0].ro=1.740; Model.objM[0].Emodul=0.4515; break;
          case 12:
             Model.objM[0].ro=8.90; Model.objM[0].Emodul=1.8; break;   
          case 13:
             Model.objM[0].ro=1.06; Model.objM[0].Emodul=0.03; break;
          case 14:
             Model.objM[0].ro=2.15; Model.objM[0].Emodul=0.006; break;
          case 15:
             Model.objM[0].ro=1.05; Model.objM[0].Emodul=0.033; break;
          case 16:
             Model.objM[0].ro=1.75; Model.objM[0].Emodul=0.11; break;
          case 17:
             Model.objM[0].ro=1.7; Model.objM[0].Emodul=0.125; break;
          case 18:
             Model.objM[0].ro=0.7; Model.objM[0].Emodul=0.13; break;   
          case 19:
             Model.objM[0].ro=2.4; Model.objM[0].Emodul=35.0; break;
          case 20:
            Model.objM[0].ro=2.5; Model.objM[0].Emodul=0.60; break;
          case 21:
            Model.objM[0].ro=3.15; Model.objM[0].Emodul=4.00; break;
     
          default: break;
       }
      }
   }
   
	//	-----------------------------------------------------
   
   private void cbo_Color_SelectedIndexChanged(object sender, System.EventArgs e)
   {
   	// Record 0 takes the new index, and SetMicrobeColor_byColorIndex then sets its colour from
   	// that index.
   	Model.objM[0].colorIndex=cbo_Color.SelectedIndex;
       
    	Model.objM[0].SetMicrobeColor_byColorIndex(Model.objM[0].colorIndex);
   }
     
	//	-----------------------------------------------------
   
   private void btnGetColor_Click(object sender, EventArgs e)
   {
   	// The custom RGB entry, index 1, is chosen once the dialog is closed with OK. Cancelling the
   	// dialog changes nothing.
   	if (colorDialog1.ShowDialog() != DialogResult.OK) return;
   	// Setting index 1 raises cbo_Color_SelectedIndexChanged before the components below are
   	// written. The dialog's R, G and B then replace record 0's colour components.
   	cbo_Color.SelectedIndex=1;
   
       Color col=new Color();
       col=colorDialog1.Color;
       
       Model.objM[0].cRed=col.R;
    	 Model.objM[0].cGreen=col.G;
    	 Model.objM[0].cBlue=col.B;
    	
    	 // The stored name combines the numeric components with the Color's own Name.
    	 Model.objM[0].colorName="RGB = ("+col.R.ToString()+","+col.G.ToString()+","+col.B.ToString()+"), "+col.Name;
    	
       // Refresh repaints the form so the owner-drawn swatch at index 1, which reads record 0's
       // components, shows the new colour.
       this.Refresh();
    }
   
   //	-----------------------------------------------------
   
   private void cbo_Color_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
	 {
      // The palette is rebuilt on every draw so that entry 1 always shows record 0's current RGB
      // components.
      Color[] stdColObj={
      Color.FromArgb(255,255,255,255),                  //WHITE=0
    	Color.FromArgb(255,Model.objM[0].cRed,Model.objM[0].cGreen,Model.objM[0].cBlue),   //RGB=1 0...255
    	Color.FromArgb(255,187,187,187),       //SILVER=2
    	Color.FromArgb(255,222,222,222),       //SILVER_HIGH=3
 			Color.FromArgb(255,255,153,102),       //ORANGE=4
 			Color.FromArgb(255,255,204,102),       //ORANGE_LIMON=5 
 			Color.FromArgb(255,255,204,153),       //ORANGE_SHALLOW=6
 			Color.FromArgb(255,255,255,204),       //SHALLOW=7
 			Color.FromArgb(255,204,153,102),       //SCHMUTZ_ORANGE=8
 			Color.FromArgb(255,204,255,255),       //HELLCYAN=9
			Color.FromArgb(255,255,0,0),           //RED=10
			Color.FromArgb(255,153,51,204),        //VIOLET=11
			Color.FromArgb(255,0,102,255),         //BLUE=12
			Color.FromArgb(255,0,204,255),         //LIGHTBLUE=13
			Color.FromArgb(255,0,255,0),           //GREEN=14
			Color.FromArgb(255,255,255,0),         //YELLOW=15
			Color.FromArgb(255,255,153,204),       //PINK=16                   
 			Color.FromArgb(255,153,51,0),          //BROWN=17
			Color.FromArgb(255,255,255,255),       //WHITE=18
			Color.FromArgb(255,239,239,239),       //GREY15=19
			Color.FromArgb(255,222,222,222),       //GREY14=20
			Color.FromArgb(255,188,188,188),       //GREY13=21
			Color.FromArgb(255,154,154,154),       //GREY12=22
 			Color.FromArgb(255,119,119,119),       //GREY11=23
			Color.FromArgb(255,85,85,85),          //GREY10=24
			Color.FromArgb(255,0,0,0),             //BLACK=25
			Color.FromArgb(255,255,255,255)
			};
			
			// The text brush uses the item's foreground colour, so selected items stay readable on
			// the highlight background.
			SolidBrush myBrush = new SolidBrush(e.ForeColor);
    		Graphics g = e.Graphics;
    		
    		e.DrawBackground();
    		
    		// e.Index is -1 when there is no item to draw, and the check also keeps the index
    		// inside the model's colour text list.
    		if(e.Index<Model.lastStdColorTextItem && e.Index>=0){
			  // The swatch is about one item-height wide and inset from the item's top-left
			  // corner. The text starts one item-height to the right of the item's left edge.
			  g.FillRectangle(new SolidBrush(stdColObj[e.Index]),e.Bounds.X+1,e.Bounds.Y+2,e.Bounds.Height-1,e.Bounds.Height-4);
			  g.DrawString(Model.standardColor_Text[e.Index],e.Font,myBrush,e.Bounds.X+e.Bounds.Height,e.Bounds.Y);
			 }
	 }
   
   //	-----------------------------------------------------
   
   private void checkBox1_CheckedChanged(object sender, EventArgs e)
   {int objNr,objNr1,kk;
    // This becomes true once any link lies inside the group, and from then on the check box no
    // longer decides strainUnlimited directly.
    bool iAmDone=false;
   	
    	// inGroup is worked out afresh for each link, and iAmDone records that at least one link
    	// lies inside the group. With groupNr at 0, nothing matches and the check box
    	// value is taken as it is.
    	for(kk=1;kk<=Model.lastLink;kk++){
    	   bool inGroup=false;
    	   objNr=Model.objK[kk].obj1;
    	   objNr1=Model.objK[kk].obj2;
    	   // A link counts only when both its end objects carry groupNr, either as group number or
    	   // as supergroup number.
    	   if(groupNr>0){
    	     if(Model.objM[objNr].objGroupNr==groupNr && Model.objM[objNr1].objGroupNr==groupNr){
    	   	   inGroup=true;
    	   	}
    	   	
    	   	  if(Model.objM[objNr].objGroupNr_S1==groupNr && Model.objM[objNr1].objGroupNr_S1==groupNr){
    	   	   inGroup=true;
    	   	}
    	   }
    	   
    	   if(inGroup){
    	      iAmDone=true;
    	      // The model is read from link kk. Models other than the
    	      // three listed skip the forced check.
    	      switch(Model.objK[kk].matModel){
    	   	   case materialModel.MATMODEL_000_NO_MATMODEL: break;
    	   	   case materialModel.MATMODEL_001_DEFAULT_MATMODEL: break;
    	   	   case materialModel.MATMODEL_002_LINEAR_ELASTIC: break;
    		  	   default: continue;
    		  	}
    	   
    	      // For these three material models the strength is unlimited by definition, so
    	      // unchecking is undone. Setting CheckState raises this handler again, and that call
    	      // finds the box checked and passes.
    	      if(checkBox1.CheckState==CheckState.Unchecked){
    	   	     MessageBox.Show("the used material model for this Object/Link has an unlimited strength by definition.","sonar",
                			MessageBoxButtons.OK,MessageBoxIcon.Information);
    	   	     checkBox1.CheckState=CheckState.Checked;
    	   	     strainUnlimited=true;
    	      }
    	   }
    	}
    	
    	// With no link in the group, for example when groupNr is 0, the box state is taken as it
    	// is.
    	if(!iAmDone){
    	   strainUnlimited=checkBox1.Checked;
    	}
   }
   
	//	-----------------------------------------------------
   
   private void btn_Cancel_Click(object sender, System.EventArgs e)
   {
   	// This closes without copying record 0 back, so the selected object's own fields stay as they
   	// were.
   	this.Close();
   }
    
   //-----------------------------------------------------
   
   private void btn_OK_Click(object sender, System.EventArgs e)
   {int objNr,kk,typ;
    double fac,value;
    bool actionPerformed=false;

    // typ is 0 for selected and all, 1 for group and 2 for supergroup. It is passed to the link
    // methods for cases 4 and 6.
    typ=0;
    value=0.0;
    objNr=Model.selectedObj;
    
    // The scope is derived again from the radio buttons. If none is checked it stays NO_MODE and
    // the loops below match no object.
    groupMode=Mode.NO_MODE;
    
    // Record 0 is copied back to the selected object before any property is applied, whichever
    // property is chosen.
    Model.objM[objNr].material=Model.objM[0].material;
    Model.objM[objNr].matRefNr=Model.objM[0].matRefNr;
    Model.objM[objNr].ro=Model.objM[0].ro;
    Model.objM[objNr].M=Model.objM[0].M;
    Model.objM[objNr].tta=Model.objM[0].tta;
    Model.objM[objNr].Emodul=Model.objM[0].Emodul;
    
    Model.objM[objNr].colorIndex=Model.objM[0].colorIndex;
    Model.objM[objNr].colorName=Model.objM[0].colorName;
    Model.objM[objNr].cRed=Model.objM[0].cRed;
    Model.objM[objNr].cGreen=Model.objM[0].cGreen;
    Model.objM[objNr].cBlue=Model.objM[0].cBlue;
      
    // These tests are independent, but the radios share one group box, so at most one of them is
    // checked.
    if(radio_supergroup.Checked){
       typ=2;
       groupNr=Model.objM[objNr].objGroupNr_S1;
       groupMode=Mode.MICROBE_SUPERGROUP;
    }
    if(radio_group.Checked){
       typ=1;
       groupNr=Model.objM[objNr].objGroupNr;
       groupMode=Mode.MICROBE_GROUP;
    }
    if(radio_selected.Checked){
       groupNr=0;
       groupMode=Mode.SELECTED_MODE;
    }
    if(radio_all.Checked){
       groupNr=0;
       groupMode=Mode.ALL_MODE;
    }
         
    switch(cbo_property.SelectedIndex){

   	   case 1: //Material
    		  // Object indices run from 1 to lastMicrobe because record 0 is the working copy, and
    		  // objects not in use are skipped.
    		  for(kk=1;kk<=Model.lastMicrobe;kk++){
    		     if(Model.objM[kk].inUse){
    		   	   if(groupMode==Mode.MICROBE_SUPERGROUP && Model.objM[kk].objGroupNr_S1==groupNr
    					|| groupMode==Mode.MICROBE_GROUP && Model.objM[kk].objGroupNr==groupNr){
    					   
    					 // In group scope the modulus is copied as well. Mass is recomputed as
    					 // ro*V before setMomentOfInertia, which comes after it.
    					 Model.objM[kk].matRefNr=Model.objM[0].matRefNr;
    		      	    Model.objM[kk].ro=Model.objM[0].ro;
    		           Model.objM[kk].M=Model.objM[kk].ro*Model.objM[kk].V;
    		      		 Model.objM[kk].Emodul=Model.objM[0].Emodul;
    		      		 Model.objM[kk].setMomentOfInertia();
    		       }
    		      else if(groupMode==Mode.SELECTED_MODE && Model.objM[kk].selected){
    		   		   
    		   		     // Selected and all scopes update density, mass and inertia but not the
    		   		     // modulus, as the fld_msg text lists.
    		   		     Model.objM[kk].matRefNr=Model.objM[0].matRefNr;
    		      	    Model.objM[kk].ro=Model.objM[0].ro;
    		           Model.objM[kk].M=Model.objM[kk].ro*Model.objM[kk].V;
    		      		 Model.objM[kk].setMomentOfInertia();
    		      	 }
    		      	 else if(groupMode==Mode.ALL_MODE){
    		   		     
    		   		     Model.objM[kk].matRefNr=Model.objM[0].matRefNr;
    		      	    Model.objM[kk].ro=Model.objM[0].ro;
    		           Model.objM[kk].M=Model.objM[kk].ro*Model.objM[kk].V;
    		      		 Model.objM[kk].setMomentOfInertia();
    		      	 }
    			  }
    		  }
    		  
    		  // For group scopes the modulus is also applied through the selected object, using
    		  // the group or supergroup variant.
    		  if(groupMode==Mode.MICROBE_SUPERGROUP && Model.objM[objNr].objGroupNr_S1==groupNr){
    		  	  Model.objM[objNr].setEmodul_SuperGroup_autoFac(Model.objM[0].Emodul,groupNr);
             }
             else if(groupMode==Mode.MICROBE_GROUP && Model.objM[objNr].objGroupNr==groupNr){
    		  	  Model.objM[objNr].setEmodul_Group_autoFactor(Model.objM[0].Emodul,groupNr);
             }
             
    		  break;            	 
    	
    	 case 2: //density
    		  // This converts from the dialog unit system into Model.calcSystem, the reverse of
    		  // the conversion used for display.
    		  fac=SystemFactor.SysFactor(dlgUnitSystem,Model.calcSystem,13);//Density
    		  
    		  if(double.TryParse(fld_value.Text,out value)){
    		     value=fac * value;
    		     actionPerformed=true;
    		  }
    		  
    		  // Nothing is written unless the text parsed.
    		  if(actionPerformed){
    		    for(kk=1;kk<=Model.lastMicrobe;kk++){
    		       if(Model.objM[kk].inUse){
    		   	    if(groupMode==Mode.MICROBE_SUPERGROUP && Model.objM[kk].objGroupNr_S1==groupNr){
    		      		 Model.objM[kk].ro=value;
    		      		 Model.objM[kk].M=Model.objM[kk].ro*Model.objM[kk].V;
    		      		 Model.objM[kk].setMomentOfInertia();
    		      	 }
    		      	 else if(groupMode==Mode.MICROBE_GROUP && Model.objM[kk].objGroupNr==groupNr){
    		      		 Model.objM[kk].ro=value;
    		      		 Model.objM[kk].M=Model.objM[kk].ro*Model.objM[kk].V;
    		      		 Model.objM[kk].setMomentOfInertia();
    		      	 }
    		      	 else if(groupMode==Mode.SELECTED_MODE && Model.objM[kk].selected){
    		      		 Model.objM[kk].ro=value;
    		      		 Model.objM[kk].M=Model.objM[kk].ro*Model.objM[kk].V;
    		      		 Model.objM[kk].setMomentOfInertia();
    		      	 }
    		      	 else if(groupMode==Mode.ALL_MODE){
    		      		 Model.objM[kk].ro=value;
    		      		 Model.objM[kk].M=Model.objM[kk].ro*Model.objM[kk].V;
    		      		 Model.objM[kk].setMomentOfInertia();
    		      	 }
    		      }
    		    }
    		  }
    		  break;
    		  
    	 case 3: //Young modulus
    		  fac=SystemFactor.SysFactor(dlgUnitSystem,Model.calcSystem,16); //Young modulus
    		  if(double.TryParse(fld_value.Text,out value)){
    		     // The modulus is refused for selected and all scopes, so actionPerformed stays
    		     // false and the dialog stays open.
    		     if(groupMode==Mode.SELECTED_MODE || groupMode==Mode.ALL_MODE){
    		       Model.Beep();
             	  MessageBox.Show("the 'young modulus' is only accessible for groups or supergroups","sonar",
                			  MessageBoxButtons.OK,MessageBoxIcon.Information);
    	        }
    	        else{
    	           value=fac * value;
    		        actionPerformed=true;
    	        }
    		  }
    		  if(actionPerformed){
    		     if(groupMode==Mode.MICROBE_SUPERGROUP && Model.objM[objNr].objGroupNr_S1==groupNr){
             	    // The call on link record 0 applies the converted modulus to every link of the
             	    // group or supergroup.
             	    Model.objK[0].setEmodul_SuperGroup(value,groupNr,0.0);
             }
             else if(groupMode==Mode.MICROBE_GROUP && Model.objM[objNr].objGroupNr==groupNr){
                 Model.objK[0].setEmodul_Group(value,groupNr,0.0);
             }
          }
    		  break;
    		  
    	  case 4: //strain limit in %
    	     // The strain limit is passed as the percentage typed, with no unit conversion.
    	     if(groupMode==Mode.MICROBE_GROUP || groupMode==Mode.MICROBE_SUPERGROUP){
    		       if(double.TryParse(fld_value.Text,out value)){
    		           actionPerformed=true;
                  Model.objK[0].Link_setStrainLimit(typ,groupNr,3199,value);
              }
           }
    		     else {
    		         Model.Beep();
             	   MessageBox.Show("to set the 'max. strain' makes only sence for groups of objects.","sonar",
                			   MessageBoxButtons.OK,MessageBoxIcon.Information);
    	        }
    	     break;
    	  	    	  
    	   case 5: //colouring
    		  for(kk=1;kk<=Model.lastMicrobe;kk++){
    		     // iAmDone is reset for each object and marks whether that object lies in the
    		     // scope.
    		     bool iAmDone=false;
    		     if(Model.objM[kk].inUse){
    		   	  if(groupMode==Mode.MICROBE_SUPERGROUP && Model.objM[kk].objGroupNr_S1==groupNr
    					|| groupMode==Mode.MICROBE_GROUP && Model.objM[kk].objGroupNr==groupNr){
    					   
    					   iAmDone=true;
    					}
    				else if(groupMode==Mode.SELECTED_MODE && Model.objM[kk].selected){
    					   
    					   iAmDone=true;
    		      	}
    		      	else if(groupMode==Mode.ALL_MODE){
    					   
    					   iAmDone=true;
    		      	}
    		      	
    		      	if(iAmDone){
    		      	 // Index 1 is the custom RGB entry. The name is built from the selected
    		      	 // object's components, which equal record 0's since the copy-back above.
    		      	 if(cbo_Color.SelectedIndex==1){
    		   		    Model.objM[kk].colorIndex=1;
    		   		    Model.objM[kk].cRed=Model.objM[0].cRed;
    		   		    Model.objM[kk].cGreen=Model.objM[0].cGreen;
    		   		    Model.objM[kk].cBlue=Model.objM[0].cBlue;
    		   		    Model.objM[kk].colorName="RGB = ("+Model.objM[objNr].cRed.ToString()+","
    		   		    +Model.objM[objNr].cGreen.ToString()+","+Model.objM[objNr].cBlue.ToString()+")";
    		      	}
    		      	else if(cbo_Color.SelectedIndex>1){
    		   		    Model.objM[kk].colorIndex=Model.objM[0].colorIndex;
    		   		    Model.objM[kk].SetMicrobeColor_byColorIndex(Model.objM[kk].colorIndex);
    		   		    Model.objM[kk].colorName=Model.standardColor_Text[Model.objM[kk].colorIndex];
    		      	}	
    		      	else {
    		   		    // Index 0 gives colour index 0 and the first standard name.
    		   		    Model.objM[kk].colorIndex=0;
    		   		    Model.objM[kk].colorName=Model.standardColor_Text[0];
    		      	}
    		      	}		   			 
    			  }
    		  }
    		  break;
     
    	  case 6: //strain unlimited
    		  // Only group scopes forward the check box state, and typ tells the link method
    		  // whether groupNr is a group or a supergroup number.
    		  if(groupMode==Mode.MICROBE_GROUP || groupMode==Mode.MICROBE_SUPERGROUP){
    		       Model.objK[0].Link_setStrainUnlimited(typ,groupNr,strainUnlimited);
    		       actionPerformed=true;
    	     }
    		     else {
    		         Model.Beep();
             	   MessageBox.Show("to set the 'strain limit' makes only sence for groups of objects.","sonar",
                			   MessageBoxButtons.OK,MessageBoxIcon.Information);
    	        }
    	     break;
    }
    
    // The dialog closes only after an action that set actionPerformed. Otherwise it stays open
    // after its message.
    if(actionPerformed){
    	 this.Close();
    }
   }
   //	-----------------------------------------------------
  }
}

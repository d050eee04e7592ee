/*
 * Defines a fixed-size dialog form that holds one formula-driven control system's settings: three
 * input references, six coefficients, one output reference, a formula number and optional minimum
 * and maximum limits. It also counts free entries in the shared Model.ctrlSysPtr table.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace sonar {
public class ControlSystem_byFormula : System.Windows.Forms.Form
{
    /// <summary>
    /// Each input slot is described by the same index across these five parallel arrays.
    /// </summary>
    public int[] Input_objGroup  = new int[3];
    public int[] Input_objNr  = new int[3];
    public int[] Input_varNr  = new int[3];
    public int[] Input_compNr  = new int[3];
    public string[] Input_str  = new string[3];
    public double[] Coeff  = new double[6];

    public int Output_objGroup;
    public int Output_objNr;
    public int Output_varNr;
    public int Output_compNr;
    public string Output_str;

    public int formulaNr;
    public bool minIsActive;
    public bool maxIsActive;
    public double minValue;
    public double maxValue;

    public string name;

    /********************************************************************************/
    /******	General controlsystem															*****/
    /********************************************************************************/
    public bool selected;
    public bool inUse;
    public bool activated;
    public int ctrlSysFormulaID ;  

    /// <summary>
    /// Static, so all instances share it, and every constructor overwrites it.
    /// </summary>
    private static int ctrlSysFormulaNr ;

    private System.ComponentModel.IContainer components;

    /********************************************************************************/
    /******	This part is concerned with the construction of the controlsystem						*****/
    /********************************************************************************/
    public ControlSystem_byFormula()
    {
        InitializeComponent();

        ctrlSysFormulaNr=0;
    }

    /// <summary>
    /// Stores nr both in the shared counter and as this instance's ID.
    /// </summary>
    public ControlSystem_byFormula(int nr)
    {
        InitializeComponent();

        ctrlSysFormulaNr=nr;
        ctrlSysFormulaID=nr;
    }

    /// <summary>
    /// Counts entries with inUse false over the inclusive range i1..i2, for example indexes 2, 3
    /// and 4 when i1=2 and i2=4; returns 0 when i2 &lt; i1.
    /// </summary>
    public int countUnused(int i1, int i2)
    {
    int a, unused;

        unused=0;

        if(i2 >= i1)
        {
            for(a=i1; a <= i2; a++)
            {
                if(Model.ctrlSysPtr[a].inUse==false)
                    unused++;
            }
        }
        return unused;
    }

	protected override void Dispose( bool disposing )
	{
		// Managed components are released only on an explicit dispose, not during finalization.
		if( disposing )
		{
			if(components != null)
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{ 
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(284, 262);
		this.ControlBox = false;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "ControlSystem_byFormula";
		this.Text = "ControlSystem_byFormula";
		this.ResumeLayout(false);
	}
}
}

using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Resources;

namespace sonar.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("sonar.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static Bitmap Abb__Actuator
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Abb. Actuator", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Abb__Actuator_2
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Abb. Actuator-2", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Abb__Damper
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Abb. Damper", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Abb__Druckfeder_small4
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Abb. Druckfeder_small4", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Abb__Zugfeder
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Abb. Zugfeder", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Abb__Zugfeder_small
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Abb. Zugfeder_small", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Abb_RotTrans
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Abb.RotTrans", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x310
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x310", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x310_v1_1
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x310_v1.1", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x310_v1_2
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x310_v1.2", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x3101
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x3101", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x3102
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x3102", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x3103
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x3103", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x3104
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x3104", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x3105
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x3105", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap about_468x3106
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("about_468x3106", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap aqua_sphere
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("aqua-sphere", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Blattfeder_5_small
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Blattfeder-5_small", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Kugel_blau_94x94
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Kugel_blau_94x94", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Logo_160x100_005
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Logo 160x100-005", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Logo_160x100_006
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Logo 160x100-006", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Logo_160x100_v1_1
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Logo 160x100-v1.1", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Logo_160x100_v1_2
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Logo 160x100-v1.2", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundMouse
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundMouse", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundObjCenter
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundObjCenter", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundObjCenter1
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundObjCenter1", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundObjCenter2
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundObjCenter2", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundObjCenter3
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundObjCenter3", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundOrigin
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundOrigin", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundOrigin1
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundOrigin1", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundOrigin2
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundOrigin2", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundSel
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundSel", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundSelection
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundSelection", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotAroundSelection1
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotAroundSelection1", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotObjCtr3
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotObjCtr3", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotOrigin
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotOrigin", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotOrigin3
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotOrigin3", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RotReset
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RotReset", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap S_3D
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("S-3D", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Icon SONAR_Icon
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("SONAR_Icon", Resources.resourceCulture);
				return (Icon)@object;
			}
		}

		internal static Bitmap Schäkel_2
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Schäkel-2", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Seilwinde
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Seilwinde", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap splashScreen_01
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("splashScreen-01", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap tutorial_31_ex6
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("tutorial-31-ex6", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap tutorial_31_ex61
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("tutorial-31-ex61", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;
	}
}

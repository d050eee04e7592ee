/*
 * Checks that every embedded picture, icon and form string the program reads can actually be
 * loaded. Static Bitmap and Icon properties of the generated Properties.Resources class are read
 * first. Then the keys listed in FormKeys are looked up in each form's resources. Each key's check
 * depends on its kind: a non-empty string, an Icon, an Image, or an image list with the expected
 * count. Every failure, thrown or not, is added to one list, so a single run reports all gaps at
 * once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    public class ResourcesTests
    {
        // every key a form's InitializeComponent reads through ComponentResourceManager(typeof(Form))
        private static readonly string[][] FormKeys =
        {
            new[] { "Contour", "label1.Text" },
            new[] { "CreateActuator", "fld_purpose.Text" },
            new[] { "CreateElement", "label_Anleitung.Text" },
            new[] { "CreateYarnBlockModel", "label6.Text" },
            new[] { "Draht", "label17.Text" },
            new[] { "EditELAC", "label7.Text", "label28.Text" },
            new[] { "EditInteractionRuleByGroup", "label20.Text", "pictureBox1.Image", "pictureBox2.Image", "pictureBox3.Image" },
            new[] { "EditLinkCtr120", "label33.Text", "label34.Text" },
            new[] { "EditLinkEXCL120", "label33.Text", "label34.Text" },
            new[] { "EditMaterialVariablen", "label17.Text" },
            new[] { "EditMaterial_OneProperty", "label13.Text" },
            new[] { "EditNNNNcableStiffness", "label2.Text" },
            new[] { "EditObjGroup", "label9.Text" },
            new[] { "EditPreferences", "label42.Text" },
            new[] { "LeafSpring", "label20.Text" },
            new[] { "MacroTool", "$this.Icon" },
            new[] { "openGL_Form1", "$this.Icon" },
            new[] { "Viewname", "$this.Icon" },
            new[] { "ObjectTool", "$this.Icon", "imageList1.ImageStream" },
            new[] { "Model", "$this.Icon", "menuEdit_Copy.Image", "menuEdit_Cut.Image", "menuEdit_Paste.Image",
                "menuFile_New.Image", "menuFile_Open.Image", "menuFile_Save.Image", "ts2_arc.Image", "ts2_circle.Image",
                "ts2_cone.Image", "ts2_cuboid.Image", "ts2_cylinder.Image", "ts2_frustum.Image", "ts2_line.Image",
                "ts2_point.Image", "ts2_prism_convex.Image", "ts2_prism_linearc.Image", "ts2_prism_quadstrip.Image",
                "ts2_sphere.Image", "ts2_torus.Image", "ts2_torussegment.Image", "ts2_tube.Image", "ts2_tubesegment.Image",
                "ts_Pan.Image", "ts_SelectionRect.Image", "ts_SelectionRect_Link.Image", "ts_rotAroundMouseDownPt.Image",
                "ts_rotReset.Image", "ts_snapFunction.Image", "ts_zoomIn.Image", "ts_zoomOut.Image", "zoomRect.Image" },
        };

        [Fact]
        public void EveryResourceTheCodeReadsIsThere()
        {
            Assembly asm = typeof(Model).Assembly;
            List<string> missing = new List<string>();

            // Properties.Resources: each picture and the window icon, read through its own property
            Type res = asm.GetType("sonar.Properties.Resources");
            // Reflection over static non-public members; properties of any other type, such as
            // strings, are skipped by the next line.
            foreach (PropertyInfo p in res.GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (p.PropertyType != typeof(Bitmap) && p.PropertyType != typeof(Icon)) continue;
                // Reading the property loads the resource. A null result and an exception both
                // count as missing. GetBaseException unwraps the TargetInvocationException that
                // reflection puts around the real error.
                try { if (p.GetValue(null, null) == null) missing.Add("Properties.Resources." + p.Name); }
                catch (Exception e) { missing.Add("Properties.Resources." + p.Name + ": " + e.GetBaseException().Message); }
            }
            // The window icon is also required by name, because the loop above can only report
            // properties that exist.
            Assert.NotNull(res.GetProperty("SONAR_Icon", BindingFlags.Static | BindingFlags.NonPublic));

            foreach (string[] form in FormKeys)
            {
                Type t = asm.GetType("sonar." + form[0]);
                // A form type absent from the assembly is recorded and its keys are skipped, so
                // the other forms are still checked.
                if (t == null) { missing.Add("type sonar." + form[0]); continue; }
                ComponentResourceManager rm = new ComponentResourceManager(t);
                for (int i = 1; i < form.Length; i++)
                {
                    string key = form[i];
                    try
                    {
                        bool ok;
                        // The check depends on the key's suffix. A .Text entry that is an empty
                        // string counts as missing, just like an absent one.
                        if (key.EndsWith(".Text")) ok = !string.IsNullOrEmpty(rm.GetString(key));
                        else if (key == "$this.Icon") ok = rm.GetObject(key) is Icon;
                        else if (key.EndsWith("ImageStream"))
                        {
                            // ObjectTool keys 53 images (SetKeyName 0..52) and indexes up to 52
                            ImageList il = new ImageList();
                            // Assigning the stream to a fresh ImageList decodes it. A value of
                            // another type makes the cast throw, and the catch below records it.
                            il.ImageStream = (ImageListStreamer)rm.GetObject(key);
                            ok = il.Images.Count == 53;
                        }
                        else ok = rm.GetObject(key) is Image;
                        if (!ok) missing.Add(form[0] + ": " + key);
                    }
                    catch (Exception e) { missing.Add(form[0] + ": " + key + ": " + e.GetBaseException().Message); }
                }
            }
            // One assertion at the end, so the failure message names every missing key together.
            Assert.Empty(missing);
        }
    }
}

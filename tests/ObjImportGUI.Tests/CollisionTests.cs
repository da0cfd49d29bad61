/*
 * Checks the collision panel end to end. Each test writes an .obj, an .mtl and blank PNG textures
 * to a fresh folder, loads them through the private LoadObjFile by name, and drives the form's
 * controls as a user would. The assertions cover the texture list, the size and warning labels,
 * the enabled state of the parameter boxes, the save button's colour and the exact lines of the
 * saved .mtl.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObjImportGUI.Tests
{
    public class CollisionTests
    {
        /// <summary>
        /// The label text that marks that no material library is loaded.
        /// </summary>
        const string NoMtl = "No material library associated with this .obj file";

        /// <summary>
        /// Writes model.obj and model.mtl, plus one blank PNG of the given width and height per
        /// texture, and returns the .obj path.
        /// </summary>
        static string Model(string obj, string mtl, params (string name, int width, int height)[] textures)
        {
            string folder = Ui.NewFolder();
            File.WriteAllText(Path.Combine(folder, "model.obj"), obj);
            File.WriteAllText(Path.Combine(folder, "model.mtl"), mtl);
            foreach (var texture in textures)
            {
                using (Bitmap image = new Bitmap(texture.width, texture.height))
                {
                    image.Save(Path.Combine(folder, texture.name), ImageFormat.Png);
                }
            }
            return Path.Combine(folder, "model.obj");
        }

        [Fact]
        public void A_texture_collision_is_saved_to_the_mtl_and_loaded_back()
        {
            // Texture a is followed by a blank line and b by "d 1", so the save must insert its
            // line right after each map_Kd line and keep the rest.
            string obj = Model("mtllib model.mtl\nv 0 0 0\n", "newmtl a\nKd 1 1 1\nmap_Kd a.png\n\nnewmtl b\nmap_Kd b.png\nd 1\n", ("a.png", 32, 32), ("b.png", 32, 64));
            string mtl = Path.Combine(Path.GetDirectoryName(obj), "model.mtl");
            // Texture a, never edited, is saved with type 0; texture b gets the value 44 that
            // CollisionType index 29 stands for, with 12 and 34.
            string[] saved = { "newmtl a", "Kd 1 1 1", "map_Kd a.png", "#collision 0 0 0", "", "newmtl b", "map_Kd b.png", "#collision 44 12 34", "d 1" };
            using (MainForm form = new MainForm())
            {
                form.Show();
                ListBox textures = Ui.Get<ListBox>(form, "TextureList");
                ComboBox type = Ui.Get<ComboBox>(form, "CollisionType");
                NumericUpDown param1 = Ui.Get<NumericUpDown>(form, "CParam1");
                NumericUpDown param2 = Ui.Get<NumericUpDown>(form, "CParam2");
                Button save = Ui.Get<Button>(form, "SaveMtl");

                // LoadObjFile is private, so it is called by name.
                Ui.Call(form, "LoadObjFile", obj);
                Assert.Equal(mtl, Ui.Get<Label>(form, "MtlFile").Text);
                Assert.Equal(new[] { "a.png", "b.png" }, textures.Items.Cast<string>());
                Assert.Equal(0, textures.SelectedIndex);
                Assert.Equal(Color.Gray, save.ForeColor);

                textures.SelectedIndex = 1;
                // The label shows the selected texture's width and height, read from the 32 by 64
                // PNG.
                Assert.Equal("32x64", Ui.Get<Label>(form, "TextureSizeLabel").Text);
                type.SelectedIndex = 29;
                Assert.Equal("Horizontal wind", type.Text);
                Assert.True(param1.Enabled && param2.Enabled);
                Assert.Equal("(Wind direction)", Ui.Get<Label>(form, "DebugCollision").Text);
                param1.Value = 12;
                param2.Value = 34;
                // Changing a parameter marks the library as unsaved by turning the button black.
                Assert.Equal(Color.Black, save.ForeColor);
                save.PerformClick();
                Assert.Equal(Color.Gray, save.ForeColor);
                Assert.Equal(saved, File.ReadAllLines(mtl));

                // Loading again must read back the saved line; saving once more must give the very
                // same file, so the old #collision line is replaced, not repeated.
                Ui.Call(form, "LoadObjFile", obj);
                textures.SelectedIndex = 1;
                Assert.Equal(29, type.SelectedIndex);
                Assert.Equal(12, param1.Value);
                Assert.Equal(34, param2.Value);
                save.PerformClick();
                Assert.Equal(saved, File.ReadAllLines(mtl));
            }
        }

        [Fact]
        public void The_panel_flags_missing_and_wrongly_sized_textures_and_disables_unused_parameters()
        {
            // One texture of the expected size, one of another size and one whose file is absent.
            string obj = Model("mtllib model.mtl\n", "map_Kd good.png\nmap_Kd odd.png\nmap_Kd gone.png\n", ("good.png", 32, 32), ("odd.png", 20, 20));
            using (MainForm form = new MainForm())
            {
                form.Show();
                ListBox textures = Ui.Get<ListBox>(form, "TextureList");
                Label size = Ui.Get<Label>(form, "TextureSizeLabel");
                Label invalid = Ui.Get<Label>(form, "InvalidTexture");
                ComboBox type = Ui.Get<ComboBox>(form, "CollisionType");
                Ui.Call(form, "LoadObjFile", obj);

                textures.SelectedIndex = 1;
                Assert.Equal("20x20", size.Text);
                // The 20 by 20 texture raises the warning label; switching to the 32 by 32 one
                // hides it again.
                Assert.True(invalid.Visible);
                textures.SelectedIndex = 0;
                Assert.Equal("32x32", size.Text);
                Assert.False(invalid.Visible);
                textures.SelectedIndex = 2;
                Assert.Equal("Texture not found!", size.Text);
                // A missing texture file leaves the picture box without an image.
                Assert.Null(Ui.Get<PictureBox>(form, "TexturePic").Image);

                // Index 29 first enables both parameters, so the switch to index 1 must actively
                // disable them and hide the hint label.
                type.SelectedIndex = 29;
                type.SelectedIndex = 1;
                Assert.False(Ui.Get<NumericUpDown>(form, "CParam1").Enabled);
                Assert.False(Ui.Get<NumericUpDown>(form, "CParam2").Enabled);
                Assert.False(Ui.Get<Label>(form, "DebugCollision").Visible);
            }
        }

        [Fact]
        public void An_obj_without_a_material_library_empties_the_panel()
        {
            // A model with a library is loaded first on every pass, so each following load has to
            // empty a filled panel.
            string obj = Model("mtllib model.mtl\n", "map_Kd a.png\n", ("a.png", 32, 32));
            string folder = Path.GetDirectoryName(obj);
            File.WriteAllText(Path.Combine(folder, "plain.obj"), "v 0 0 0\n");
            // One .obj has no mtllib line at all, the other names a library that is not there.
            File.WriteAllText(Path.Combine(folder, "lost.obj"), "mtllib lost.mtl\n");
            using (MainForm form = new MainForm())
            {
                form.Show();
                foreach (string other in new[] { "plain.obj", "lost.obj" })
                {
                    Ui.Call(form, "LoadObjFile", obj);
                    Ui.Call(form, "LoadObjFile", Path.Combine(folder, other));
                    Assert.Equal(NoMtl, Ui.Get<Label>(form, "MtlFile").Text);
                    Assert.Empty(Ui.Get<ListBox>(form, "TextureList").Items);
                }
            }
        }
    }
}

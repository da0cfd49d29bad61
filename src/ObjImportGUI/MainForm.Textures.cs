/*
 * Keeps collision settings for the textures of a model's material library and writes them back
 * into that library. LoadObjFile finds the .mtl through the .obj, lists its map_Kd textures in
 * TextureList and fills three parallel lists, one entry per list row. The parameter handlers
 * update the entry of the selected row and turn the save button black. SaveMtl_Click rewrites the
 * .mtl with a #collision line after each map_Kd line and turns the button gray. The MtlFile label
 * doubles as state: while it shows the no-library text, the handlers and the save do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ObjImportGUI
{
    public partial class MainForm
    {
        /// <summary>
        /// One entry a texture of TextureList: the CollisionType index and the two parameters.
        /// </summary>
        private List<int> CollisionList = new List<int>();
        /// <summary>
        /// First collision parameter per texture, at the same index as TextureList and
        /// CollisionList.
        /// </summary>
        private List<int> ColParam1 = new List<int>();
        /// <summary>
        /// Second collision parameter per texture, kept in step with ColParam1.
        /// </summary>
        private List<int> ColParam2 = new List<int>();
        /// <summary>
        /// The collision type value written to the .mtl for each entry of CollisionType.
        /// </summary>
        private int[] CTypeList = new int[] { 0, 1, 4, 5, 9, 10, 11, 13, 14, 18, 19, 20, 21, 22, 26, 27, 28, 29, 30, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 44, 45, 46, 47, 48, 50, 51, 52, 53, 54, 55, 56 };
        /// <summary>
        /// 1 while there are collision changes that SaveMtl has not written.
        /// </summary>
        private int CollisionChange = 0;

        /// <summary>
        /// Only a confirmed dialog loads a model; cancelling keeps the current panel as it is.
        /// </summary>
        private void LoadObj_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "OBJ files (*.obj)|*.obj|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadObjFile(dialog.FileName);
            }
        }

        /// <summary>
        /// Lists the textures of the .mtl that the .obj's mtllib line names, with the collision
        /// that an earlier save wrote after each map_Kd line, and selects the first.
        /// </summary>
        private void LoadObjFile(string objPath)
        {
            // Everything is cleared before parsing, so an .obj without a usable library leaves an
            // empty panel, not the previous model's textures.
            this.MtlFile.Text = "No material library associated with this .obj file";
            this.TextureList.Items.Clear();
            this.CollisionType.SelectedIndex = -1;
            CollisionList.Clear();
            ColParam1.Clear();
            ColParam2.Clear();

            string mtlPath = null;
            // The break means only the first mtllib line counts; its name is taken relative to the
            // .obj's folder, so "mtllib model.mtl" in C:\m\a.obj gives C:\m\model.mtl.
            foreach (string line in File.ReadAllLines(objPath))
            {
                if (line.StartsWith("mtllib "))
                {
                    mtlPath = Path.Combine(Path.GetDirectoryName(objPath), line.Substring(7).Trim());
                    break;
                }
            }
            // No mtllib line, or a library that does not exist: the panel stays in its cleared,
            // no-library state.
            if (mtlPath == null || !File.Exists(mtlPath))
            {
                return;
            }

            List<Collision> textures = new List<Collision>();
            // True only while the previous line was a map_Kd line, so a #collision line is read
            // only when it directly follows a texture.
            bool afterMap = false;
            foreach (string line in File.ReadAllLines(mtlPath))
            {
                // This runs before afterMap is reassigned below, so it still tests the line before
                // this one; the line must have at least four space-separated fields.
                if (afterMap && line.Trim().StartsWith("#collision "))
                {
                    string[] fields = line.Trim().Split(' ');
                    Collision last = textures[textures.Count - 1];
                    last.SetType(Convert.ToInt32(fields[1]));
                    last.SetCParam1(Convert.ToInt32(fields[2]));
                    last.SetCParam2(Convert.ToInt32(fields[3]));
                }
                // Reassigned on every line, so a blank or other line between map_Kd and #collision
                // means that #collision line is ignored.
                afterMap = line.Trim().StartsWith("map_Kd ");
                if (afterMap)
                {
                    // A texture with no #collision line keeps type 0 and parameters 0, which a
                    // save writes as "#collision 0 0 0".
                    Collision texture = new Collision(textures.Count, 0, 0, 0);
                    // Substring(6) removes "map_Kd" and Trim the space after it: "map_Kd a.png"
                    // gives "a.png".
                    texture.SetTextureName(line.Trim().Substring(6).Trim());
                    textures.Add(texture);
                }
            }

            this.MtlFile.Text = mtlPath;
            foreach (Collision texture in textures)
            {
                this.TextureList.Items.Add(texture.GetTextureName());
                // The list holds the position in CTypeList, not the stored value: type 44 is at
                // index 29, which is also the CollisionType entry selected.
                CollisionList.Add(Array.IndexOf(CTypeList, texture.Type));
                ColParam1.Add(texture.CParam1);
                ColParam2.Add(texture.CParam2);
            }
            // Only a non-empty list can have row 0 selected.
            if (textures.Count > 0)
            {
                this.TextureList.SelectedIndex = 0;
            }
            // A freshly read library counts as saved, so the save button starts gray.
            CollisionChange = 0;
            this.SaveMtl.ForeColor = Color.Gray;
        }

        private void CParam1_ValueChanged(object sender, EventArgs e)
        {
            // Without a library the lists are empty and there is no row to update.
            if (this.MtlFile.Text != "No material library associated with this .obj file")
            {
                // The value goes to the entry of the row currently selected in TextureList.
                ColParam1[this.TextureList.SelectedIndex] = Convert.ToInt32(CParam1.Value);
                CollisionChange = 1;
                this.SaveMtl.ForeColor = Color.Black;
            }
        }

        private void CParam2_ValueChanged(object sender, EventArgs e)
        {
            if (this.MtlFile.Text != "No material library associated with this .obj file")
            {
                ColParam2[this.TextureList.SelectedIndex] = Convert.ToInt32(CParam2.Value);
                CollisionChange = 1;
                this.SaveMtl.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Writes "#collision TYPE PARAM1 PARAM2" right after each texture's map_Kd line,
        /// replacing the line an earlier save wrote there; every other line stays as it was.
        /// </summary>
        private void SaveMtl_Click(object sender, EventArgs e)
        {
            // Nothing to write while no library is loaded.
            if (this.MtlFile.Text == "No material library associated with this .obj file")
            {
                return;
            }
            List<string> lines = new List<string>();
            int texture = 0;
            bool afterMap = false;
            foreach (string line in File.ReadAllLines(this.MtlFile.Text))
            {
                // The #collision line written by an earlier save is dropped here and written anew
                // below, so saving twice does not stack lines.
                if (afterMap && line.Trim().StartsWith("#collision "))
                {
                    continue;
                }
                lines.Add(line);
                // Textures are counted in map_Kd order, the same order LoadObjFile filled the
                // lists in, so the nth map_Kd line gets the nth entry.
                afterMap = line.Trim().StartsWith("map_Kd ");
                if (afterMap)
                {
                    // CollisionList holds an index, turned back into the stored value here: index
                    // 29 and parameters 12 and 34 give "#collision 44 12 34".
                    lines.Add("#collision " + CTypeList[CollisionList[texture]] + " " + ColParam1[texture] + " " + ColParam2[texture]);
                    texture++;
                }
            }
            // The whole file is replaced with the collected lines; lines other than old #collision
            // lines are kept in their order.
            File.WriteAllLines(this.MtlFile.Text, lines);
            CollisionChange = 0;
            this.SaveMtl.ForeColor = Color.Gray;
        }
    }
}

/*
 * Holds one collision entry: an ID, a type and two integer parameters given at construction, plus
 * a texture name that is set afterwards.
 */
using System;
using System.Windows.Forms;

namespace ObjImportGUI
{
    class Collision
    {
        public Collision(int id, int type, int cparam1, int cparam2)
        {
            ID = id;
            Type = type;
            CParam1 = cparam1;
            CParam2 = cparam2;
        }
        public int ID;
        /// <summary>
        /// Null until SetTextureName is called, because the constructor never sets it.
        /// </summary>
        public string TextureName;
        public int Type;
        public int CParam1;
        public int CParam2;

        public void SetTextureName(string textureName)
        {
            TextureName = textureName;
        }
        public string GetTextureName()
        {
            return TextureName;
        }
        /// <summary>
        /// These setters write the same public fields that callers can also assign directly.
        /// </summary>
        public void SetType(int value)
        {
            Type = value;
        }
        public void SetCParam1(int value)
        {
            CParam1 = value;
        }
        public void SetCParam2(int value)
        {
            CParam2 = value;
        }

    }
}

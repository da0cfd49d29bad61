/*
 * Checks the small input dialogs by setting their controls, running their button handlers through
 * Ui.Click and reading the Return properties they fill. InputForm is tried in its hex, signed,
 * string, sequence and level modes; BoolInput with both buttons.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObjImportGUI.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Runs the Submit handler first, then reads the value the form returned.
        /// </summary>
        static T Done<T>(InputForm form, Func<InputForm, T> result)
        {
            Ui.Click(form, "Submit_Click");
            return result(form);
        }

        [Fact]
        public void InputForm_returns_a_hex_a_signed_and_a_string_value()
        {
            InputForm hex16 = new InputForm("16", "Value", "hex", null);
            // In "hex" mode the number box shows hexadecimal.
            Assert.True(Ui.Get<NumericUpDown>(hex16, "InputInteger").Hexadecimal);
            Ui.Get<NumericUpDown>(hex16, "InputInteger").Value = 0xBEEF;
            Assert.Equal(0xBEEF, Done(hex16, f => f.ReturnInput16));

            InputForm signed = new InputForm("8", "Value", "signed", null);
            Assert.Equal(-128, Ui.Get<NumericUpDown>(signed, "InputInteger").Minimum);
            // In signed 8-bit mode the box goes down to -128, and -2 comes back as the byte 0xFE
            // in two's complement.
            Ui.Get<NumericUpDown>(signed, "InputInteger").Value = -2;
            Assert.Equal(0xFE, Done(signed, f => f.ReturnInput8));

            InputForm text = new InputForm("string", "Name", "10", "start");
            TextBox box = Ui.Get<TextBox>(text, "InputString");
            // Though "10" is passed, the text box accepts 16 characters; the fourth argument
            // becomes its starting text.
            Assert.Equal(16, box.MaxLength);
            Assert.Equal("start", box.Text);
            box.Text = "sixteen letters!";
            Assert.Equal("sixteen letters!", Done(text, f => f.ReturnInputString));
        }

        [Fact]
        public void InputForm_lists_the_rom_sequences_and_returns_a_sequence_and_a_level()
        {
            MemoryStream names = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(names))
            {
                foreach (int i in Enumerable.Range(0, 70)) writer.Write("Song " + i);
            }
            // BinaryWriter.Write(string) puts a length prefix before each name; the 70 names are
            // placed at 0x7F1000 in an image that RomFileCopy points the form to.
            MainForm.RomFileCopy = Ui.Image(0x7F2000, (0x7F1000, names.ToArray()));

            InputForm sequence = new InputForm("sequence", "Sequence", null, null);
            ComboBox list = Ui.Get<ComboBox>(sequence, "InputSequence");
            string[] read = Enumerable.Range(0, 70).Select(i => "Song " + i).ToArray();
            Assert.Equal(read, list.Items.Cast<string>());
            list.SelectedIndex = list.Items.IndexOf("Song 1");
            // The result is the index of the chosen name in the list.
            Assert.Equal(1, Done(sequence, f => f.ReturnInputSequence));

            InputForm level = new InputForm("level", "Level", null, null);
            Ui.Get<ComboBox>(level, "InputLevel").SelectedIndex = 5;
            Assert.Equal(5, Done(level, f => f.ReturnInputLevel));
        }

        [Fact]
        public void BoolInput_answers_true_on_Accept_and_false_on_Cancel()
        {
            BoolInput accept = new BoolInput();
            Ui.Click(accept, "Accept_Click");
            Assert.True(accept.ReturnBool);
            // ReturnBool starts out true, so a false result shows that Cancel set it.
            BoolInput cancel = new BoolInput { ReturnBool = true };
            Ui.Click(cancel, "Cancel_Click");
            Assert.False(cancel.ReturnBool);
        }
    }
}

/*
 * Covers saving and loading of settings, the shipped parameter file and the main window's
 * language. Each test runs inside a ProgramFolders scope and works through the static Globals
 * fields and the load_save_settings_and_parameters calls. Where the window is involved, a Form1 is
 * shown after the settings are saved, and the tests check that it has picked them up. The helpers
 * menu_item and status_line reach controls by their designer names, so renaming a menu item or the
 * status label breaks the tests at the lookup rather than at an assertion.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class SettingsTests
    {
        internal static ToolStripMenuItem menu_item(Form1 form, string menu, string item)
        {
            // Finds the menu by name among the top-level items and then the item among its
            // drop-down items; a missing name ends in a NullReferenceException, and an entry of
            // another type, such as a separator, ends in an InvalidCastException.
            return (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[menu]).DropDownItems[item];
        }

        internal static string status_line(Form1 form)
        {
            return ((StatusStrip)form.Controls["statusStrip1"]).Items["toolStripStatusLabel1"].Text;
        }

        [Fact]
        public void Saved_settings_come_back_on_load()
        {
            using (new ProgramFolders(false))
            {
                load_save_settings_and_parameters settings = new load_save_settings_and_parameters();
                Globals.port_name = "/dev/ttyUSB1";
                Globals.Device_type[0] = 0x26; Globals.Device_type[1] = 0xA5;
                Globals.Device_id[0] = 0x56; Globals.Device_id[1] = 0x60; Globals.Device_id[2] = 0xB3;
                Globals.Manufacters_ID[0] = 0; Globals.Manufacters_ID[1] = 38;
                Globals.language = "German";
                settings.save_data_settings();

                // Every saved value is overwritten here, so each assertion below passes only if
                // load_data_settings read it back from the file.
                Globals.port_name = "Com2";
                Globals.Device_type[0] = Globals.Device_type[1] = 0;
                Globals.Device_id[0] = Globals.Device_id[1] = Globals.Device_id[2] = 0;
                Globals.Manufacters_ID[1] = 0;
                Globals.language = "English";
                // An empty string from load_data_settings means success; with no file it returns
                // "File not found", as a later test checks.
                Assert.Equal("", settings.load_data_settings());

                Assert.Equal("/dev/ttyUSB1", Globals.port_name);
                Assert.Equal(new byte[] { 0x26, 0xA5 }, Globals.Device_type);
                Assert.Equal(new byte[] { 0x56, 0x60, 0xB3 }, Globals.Device_id);
                Assert.Equal(new byte[] { 0, 38 }, Globals.Manufacters_ID);
                Assert.Equal("German", Globals.language);
            }
        }

        [Fact]
        public void Default_settings_removes_the_users_file_and_hands_on_the_install_copy()
        {
            using (ProgramFolders folders = new ProgramFolders(true))
            using (Form1 form = new Form1())
            {
                // The port comes from the DEVICE_LINE environment variable so that the identify
                // exchange below can open a real line.
                string device_line = Environment.GetEnvironmentVariable("DEVICE_LINE");
                Globals.port_name = device_line;
                Globals.language = "German";
                new load_save_settings_and_parameters().save_data_settings();
                form.Show();
                Assert.Equal(device_line, Globals.port_name);
                Assert.Equal("Standardeinstellungen", menu_item(form, "fileToolStripMenuItem", "defaultSettingsToolStripMenuItem").Text);
                // An exchange leaves the user's port open.
                menu_item(form, "deviceToolStripMenuItem", "identifyToolStripMenuItem").PerformClick();

                // Default settings must delete everything under the settings folder, set the port
                // and language back to Com1 and English, and translate the menus again at once.
                menu_item(form, "fileToolStripMenuItem", "defaultSettingsToolStripMenuItem").PerformClick();

                Assert.Empty(Directory.GetFiles(folders.settings_folder, "*", SearchOption.AllDirectories));
                Assert.Equal("Com1", Globals.port_name);
                Assert.Equal("English", Globals.language);
                Assert.Equal("Default settings", menu_item(form, "fileToolStripMenuItem", "defaultSettingsToolStripMenuItem").Text);

                // The second identify reports that Com1 could not be opened, which shows the port
                // opened by the first exchange was let go and the new name was used.
                menu_item(form, "deviceToolStripMenuItem", "identifyToolStripMenuItem").PerformClick();
                Assert.Equal("The port Com1 could not be opened.", status_line(form));
            }
        }

        [Fact]
        public void Load_without_a_settings_file_says_so()
        {
            using (new ProgramFolders(false))
                Assert.Equal("File not found", new load_save_settings_and_parameters().load_data_settings());
        }

        [Fact]
        public void The_shipped_parameter_file_holds_every_parameter()
        {
            using (new ProgramFolders(false))
            {
                DataSet parameters = new DataSet();
                Assert.True(new load_save_settings_and_parameters().load_parameter_file(parameters));

                DataTable table = parameters.Tables["Parameters"];
                // The table needs one row for each row of A_parameter_info, so adding a parameter
                // to one without the other fails here.
                Assert.Equal(Globals.A_parameter_info.GetLength(0), table.Rows.Count);
                DataRow empty_distance = table.Select("Parameter = 'P105'").Single();
                // The offset column is compared with the f_offset value cast to int, so it must
                // load as an int, while Default stays the text "6.0".
                Assert.Equal((int)f_offset.f_s_empty_distance_105, empty_distance["offset"]);
                Assert.Equal("6.0", empty_distance["Default"]);

                // Each unit code, in the file and in the table, has its display text at its index.
                Assert.Equal(Globals.unit_type_string.Length, Globals.int_to_unit_type_string.Length);
                // Units from the file's rows and from column 2 of A_parameter_info are checked
                // together against int_to_unit_type_string; an index of -1 means a unit text with
                // no entry.
                var units = table.Rows.Cast<DataRow>().Select(row => (string)row["Units"])
                    .Concat(Enumerable.Range(0, Globals.A_parameter_info.GetLength(0)).Select(i => Globals.A_parameter_info[i, 2]));
                Assert.DoesNotContain(-1, units.Select(unit => Array.IndexOf(Globals.int_to_unit_type_string, unit)));
                Assert.Contains("P629", Globals.parameter_list_logon_1);
            }
        }

        [Fact]
        public void Integers_in_the_parameter_file_keep_their_index_and_value()
        {
            using (ProgramFolders folders = new ProgramFolders(false))
            {
                string file_folder = Path.Combine(folders.settings_folder, "Hart Lite Default parameters");
                Directory.CreateDirectory(file_folder);
                // A minimal file with one Integers entry is written under the settings folder, and
                // the current directory is moved there so that load_parameter_file finds this
                // folder and file by their relative names.
                File.WriteAllText(Path.Combine(file_folder, "dBi6 Parameters.xml"),
                    "<Default_parameters><Integers><Index>3</Index><Value>42</Value></Integers></Default_parameters>");
                Directory.SetCurrentDirectory(folders.settings_folder);
                DataSet parameters = new DataSet();
                Assert.True(new load_save_settings_and_parameters().load_parameter_file(parameters));

                DataRow integer = parameters.Tables["Integers"].Rows.Cast<DataRow>().Single();
                // Index comes back as an int and Value as the string "42".
                Assert.Equal(3, integer["index"]);
                Assert.Equal("42", integer["value"]);
            }
        }

        [Theory]
        [InlineData("English", "HART level transmitter setup", "Read level", "Empty distance")]
        [InlineData("German", "HART-Füllstandsmessumformer einrichten", "Füllstand lesen", "Leerabstand")]
        public void The_window_shows_the_loaded_language(string language_name, string caption, string read_level, string empty_distance)
        {
            using (new ProgramFolders(true))
            using (Form1 form = new Form1())
            {
                Globals.language = language_name;
                new load_save_settings_and_parameters().save_data_settings();
                form.Show();

                // Both the caption and the menu text follow the saved language once the form is
                // shown.
                Assert.Equal(caption, form.Text);
                Assert.Equal(read_level, menu_item(form, "deviceToolStripMenuItem", "readLevelToolStripMenuItem").Text);
                // Separators among the menus are passed over.
                form.MainMenuStrip.Items.Insert(0, new ToolStripSeparator());
                ((ToolStripMenuItem)form.MainMenuStrip.Items["deviceToolStripMenuItem"]).DropDownItems.Insert(0, new ToolStripSeparator());
                // Blanking the text means the next assertion passes only if
                // update_menus_by_language rewrites it, even with a separator first in both lists.
                menu_item(form, "deviceToolStripMenuItem", "readLevelToolStripMenuItem").Text = "";
                new language().update_menus_by_language(form.MainMenuStrip);
                Assert.Equal(read_level, menu_item(form, "deviceToolStripMenuItem", "readLevelToolStripMenuItem").Text);
                // The parameter number is given in lower case yet matches P105, and the
                // Description column of the static parameter_dataset carries the same translated
                // text.
                Assert.Equal(empty_distance, new language().get_description_from_pnum("p105"));
                Assert.Equal(empty_distance, language.parameter_dataset.Tables["Parameters"].Select("Parameter = 'P105'").Single()["Description"]);
            }
        }
    }
}

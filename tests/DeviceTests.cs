/*
 * Drives Form1's Device menu against the device answering on DEVICE_LINE. Each test runs click,
 * which saves the wanted port and identity, shows a Form1 whose Load reads them back into its
 * exchanges, clicks one item and returns the status line. The tests then check that line, the
 * shared Globals and the parameter table.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// The Device menu through a shown Form1, on the device that stubs/with_device.sh starts at
    /// DEVICE_LINE, with its defaults.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Saves settings on the device's line with the identity given, shows Form1, blanks the list's
        /// Value column and clicks the item.
        /// </summary>
        static string click(string item, byte[] device_type, byte[] device_id)
        {
            Globals.port_name = Environment.GetEnvironmentVariable("DEVICE_LINE");
            Globals.Device_polling_address = 0;
            Globals.language = "English";
            Array.Copy(device_type, Globals.Device_type, 2);
            Array.Copy(device_id, Globals.Device_id, 3);
            Globals.Manufacters_ID[0] = Globals.Manufacters_ID[1] = 0;
            // Saved before the form exists, since Form1_Load loads the settings and would
            // otherwise pick up earlier values.
            new load_save_settings_and_parameters().save_data_settings();
            using (Form1 form = new Form1())
            {
                // Showing raises Load, which hands the saved port, poll address and identity to
                // the form's exchanges.
                form.Show();
                // The parameter table is static and outlives each form, so values read by an
                // earlier test are cleared first.
                foreach (DataRow row in language.parameter_dataset.Tables["Parameters"].Rows)
                    row["Value"] = "";
                SettingsTests.menu_item(form, "deviceToolStripMenuItem", item).PerformClick();
                return SettingsTests.status_line(form);
            }
        }

        /// <summary>
        /// The device ID bytes 0x56 0x60 0xB3 read as 5660851, the device's default id.
        /// </summary>
        static readonly byte[] device_type = { 0x26, 0xA5 }, device_id = { 0x56, 0x60, 0xB3 };

        [Fact]
        public void Identify_copies_the_devices_identity_into_the_settings()
        {
            using (new ProgramFolders(true))
            {
                // A zero identity is enough here: Identify sends a short frame, which the device
                // matches on poll address 0 alone.
                string status = click("identifyToolStripMenuItem", new byte[2], new byte[3]);

                Assert.Contains("device ID 5660851", status);
                Assert.Equal(device_type, Globals.Device_type);
                Assert.Equal(device_id, Globals.Device_id);
                Assert.Equal(new byte[] { 0x00, 0x26 }, Globals.Manufacters_ID);
            }
        }

        [Fact]
        public void Read_level_shows_the_level()
        {
            using (new ProgramFolders(true))
                Assert.Equal("Level 3.5 PressInHg", click("readLevelToolStripMenuItem", device_type, device_id));
        }

        [Fact]
        public void Read_current_shows_the_current_and_the_percent_of_span()
        {
            using (new ProgramFolders(true))
                Assert.Equal("Current 13.82456 mA, 61.40351 %", click("readCurrentToolStripMenuItem", device_type, device_id));
        }

        [Fact]
        public void Read_parameters_fills_every_value_from_the_device()
        {
            using (new ProgramFolders(true))
            {
                Assert.Equal("Parameters read.", click("readParametersToolStripMenuItem", device_type, device_id));

                DataTable parameters = language.parameter_dataset.Tables["Parameters"];
                Assert.DoesNotContain("", parameters.Rows.Cast<DataRow>().Select(row => row["Value"].ToString()));
                Assert.Equal("6", parameters.Select("Parameter = 'P105'").Single()["Value"]);
            }
        }
    }
}

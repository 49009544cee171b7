using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The main window: loads the settings, the default parameters and the language file, lists the
    /// parameters, and runs the device exchanges from its Device menu.
    /// </summary>
    public partial class Form1 : Form
    {
        load_save_settings_and_parameters settings = new load_save_settings_and_parameters();
        language language_text = new language();
        Communications communications = new Communications();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            settings.load_data_settings();
            settings.load_parameter_file(language.parameter_dataset);
            settings.load_language_file();

            DataTable parameters = language.parameter_dataset.Tables["Parameters"];
            parameters.Columns.Add("Description", typeof(string));
            dataGridView1.DataSource = parameters;
            show_in_language();
            hand_the_settings_to_communications();
        }

        /// <summary>
        /// The loaded port, poll address and device address go to the exchanges. The port closes
        /// first, as its name can't change while it is open; the next exchange opens it again.
        /// </summary>
        private void hand_the_settings_to_communications()
        {
            communications.comPort.Close();
            communications.set_com_port(Globals.port_name);
            communications.Device_polling_address = Globals.Device_polling_address;
            address_the_device_in_globals();
        }

        /// <summary>
        /// Long frames go to the device that Globals hold. Copies, since long framing ORs 0x80 into
        /// Device_type[0] in place.
        /// </summary>
        private void address_the_device_in_globals()
        {
            communications.Device_type = (byte[])Globals.Device_type.Clone();
            communications.Device_id = (byte[])Globals.Device_id.Clone();
        }

        /// <summary>
        /// Puts the loaded language on the caption, the controls, the menus and the parameter
        /// descriptions.
        /// </summary>
        private void show_in_language()
        {
            language_text.update_form(this);
            language_text.update_control_string_to_language(this);
            language_text.update_menus_by_language(menuStrip1);

            foreach (DataRow row in language.parameter_dataset.Tables["Parameters"].Rows)
                row["Description"] = language_text.get_description_from_pnum(row["Parameter"].ToString());
            dataGridView1.Columns["Description"].HeaderText = language_text.get_string_from_control_name("T_description");
        }

        private void show_status(string text)
        {
            toolStripStatusLabel1.Text = text;
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            settings.save_data_settings();
        }

        private void defaultSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            settings.delete_user_ini_file();
            settings.load_data_settings(true);
            show_in_language();
            hand_the_settings_to_communications();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends one command and waits, keeping the window responsive, for the reply or the reply
        /// timeout. Returns the decoded reply, or null once the status line says why there is none.
        /// </summary>
        private Decode_hart_command exchange(byte command, byte[] data, string addressing_mode)
        {
            if (communications.create_string_from_command(command, data, data.Length, addressing_mode))
            {
                show_status(string.Format(language_text.get_string_from_control_name("T_port_error"), communications.comPort.PortName));
                return null;
            }
            while (!communications.got_hart_data && !communications.rx_timeout)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            if (communications.rx_timeout)
            {
                show_status(language_text.get_string_from_control_name("T_no_answer"));
                return null;
            }
            int no_values;
            return new Decode_hart_command(communications.hart_command, communications.Hart_rx_data, communications.no_of_bytes, out no_values);
        }

        private void identifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Decode_hart_command reply = exchange(0, new byte[0], "Short");
            if (reply == null)
                return;
            Array.Copy(reply.Device_type, Globals.Device_type, 2);
            Array.Copy(reply.Device_id, Globals.Device_id, 3);
            Array.Copy(reply.Manufacters_ID, Globals.Manufacters_ID, 2);
            address_the_device_in_globals();
            show_status(string.Format(language_text.get_string_from_control_name("T_identify"),
                reply.Device_type[0], reply.Device_type[1], reply.Device_id_lng, reply.protocol_revision,
                reply.device_revision, reply.software_revision, reply.hardware_revision));
        }

        private void readLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Decode_hart_command reply = exchange(1, new byte[0], "Long");
            if (reply != null)
                show_status(string.Format(language_text.get_string_from_control_name("T_level"), reply.value[0], (MeasurementUnits)reply.measurement_units));
        }

        private void readCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Decode_hart_command reply = exchange(2, new byte[0], "Long");
            if (reply != null)
                show_status(string.Format(language_text.get_string_from_control_name("T_current"), reply.value[0], reply.value[1]));
        }

        /// <summary>
        /// Reads every slot of Decode_hart_command.value, at most 20 a request so that a reply fits
        /// the 2 s reply timer at 1200 baud, into the Value column of the rows with those offsets.
        /// </summary>
        private void readParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable parameters = language.parameter_dataset.Tables["Parameters"];
            int slots = new Decode_hart_command().value.Length;
            for (int offset = 0; offset < slots; offset += 20)
            {
                int count = Math.Min(20, slots - offset);
                // Variable code, variable type, first offset and count.
                Decode_hart_command reply = exchange(123, new byte[] { 0, 0, (byte)offset, (byte)count }, "Long");
                if (reply == null)
                    return;
                if (float.IsNaN(reply.value[0]))
                {
                    show_status(string.Format(language_text.get_string_from_control_name("T_parameter_error"), offset));
                    return;
                }
                foreach (DataRow row in parameters.Select("offset >= " + offset + " AND offset < " + (offset + count)))
                    row["Value"] = reply.value[(int)row["offset"]].ToString(CultureInfo.InvariantCulture);
            }
            show_status(language_text.get_string_from_control_name("T_parameters_read"));
        }
    }
}

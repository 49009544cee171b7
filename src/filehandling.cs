/*
 * Loads and saves the application's state as XML. User settings are written from and read into
 * Globals, while parameter definitions and language strings are parsed into DataTables of the
 * DataSet held by load_save_settings_and_parameters. Each reader walks its file node by node,
 * remembers the name of the last opened element, and stores each text node according to that name,
 * so a record's key element must come before its other fields. Settings live in a per-user folder
 * under the roaming application data path, with a copy beside the executable used as fallback.
 * Errors inside the readers and the writer are shown in a message box rather than rethrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Members take implicit values from 0 upward in order. f_r_max_number, value 22, equals the
    /// number of members before it, so it stays a valid count only while it remains last.
    /// </summary>
    public enum f_runtime_variables_array
    {
        f_r_distance,
        f_r_level,
        f_r_space,
        f_r_volume,
        f_r_datem_distance,
        f_r_level_distance_vol_reading,
        f_r_scaling,
        f_r_compensated_range,
        f_r_last_current_demand,
        f_r_current_demand,
        f_r_current_set_4_20,
        f_r_fixed_4_20_ma,
        f_r_factory_cal_p838_offset,
        f_r_factory_cal_p839_offset,
        f_r_up_time_minutes,
        f_r_9_30V_supply,
        f_r_6v3_supply,
        f_r_ping_supply,
        f_r_MSP_temp,
        f_r_min_temp,
        f_r_max_temp,
        f_r_4_20_sense,
        f_r_max_number
    }
    /// <summary>
    /// Values are implicit, from 0 for the first member to 142 for f_s_checksum, and the numbers at
    /// the end of the names play no part: f_s_transducer_type_101 has value 1. Inserting or
    /// removing a member shifts every later value.
    /// </summary>
    public enum f_offset
    {
        f_s_no_of_variables_00,
        f_s_transducer_type_101,
        f_s_serial_number_928,
        f_s_hart_poll_address,
        f_s_customer_id_90,
        f_s_Serial_no_92,
        f_s_four_20_output_zero_cal_838,
        f_s_our_20_output_span_cal_839,
        f_s_measurement_units_104,
        f_s_material_type_102,
        f_s_empty_distance_105,
        f_s_span_106,
        f_s_near_blanking_107,
        f_s_far_blanking_108,
        f_S_transducer_offset_851,
        f_s_no_of_starts_940,
        f_s_last_power_off_date_941,
        f_s_last_power_off_time_942,
        f_s_last_runtime_mins_943,
        f_s_total_runtime_hours_944,
        f_s_measurement_mode_100,
        f_s_enable_password_921,
        f_s_password_922,
        f_s_ma_output_fixed_05,
        f_s_Send_hart_level_start_06,
        f_s_boot_loader_version_07,
        f_s_default_datum_20,
        f_s_set_datum_distance_21,
        f_s_ping_width_28,
        f_s_noise_floor_clamp_on_35,
        f_s_display_resolution_42,
        f_s_break_point_43,
        f_s_Slope_44,
        f_s_average_max_count_45,
        f_s_gate_max_count_47,
        f_s_scale_first_49,
        f_s_datem_speed_66,
        f_s_echo_algorithm_67,
        f_s_datum_on_71,
        f_s_debug_mode_85,
        f_s_ping_interval_86,
        f_s_startup_current_87,
        f_s_default_parameters_88,
        f_s_hard_ware_version_93,
        f_s_loss_limit_x1,
        f_s_loss_limit_Y1,
        f_s_loss_limit_x2,
        f_s_loss_limit_Y2,
        f_s_loss_limit_x3,
        f_s_loss_limit_Y3,
        f_s_loss_limit_x4,
        f_s_loss_limit_Y4,
        f_s_loss_limit_x5,
        f_s_loss_limit_Y5,
        f_s_loss_limit_x6,
        f_s_loss_limit_Y6,
        f_s_loss_limit_x7,
        f_s_loss_limit_Y7,
        f_s_loss_limit_x8,
        f_s_loss_limit_Y8,
        f_s_loss_limit_x9,
        f_s_loss_limit_Y9,
        f_s_loss_limit_x10,
        f_s_loss_limit_Y10,
        f_s_loss_limit_x11,
        f_s_loss_limit_Y11,
        f_s_loss_limit_x12,
        f_s_loss_limit_Y12,
        f_s_Minimum_temp_580,
        f_s_Minimum_temp_date_581,
        f_s_Minimum_temp_time_582,
        f_s_Maximum_temp_583,
        f_s_Maximum_temp_date_584,
        f_s_Maximum_temp_time_585,
        f_s_current_temp_586,
        f_s_Volume_units_605,
        f_s_vessel_shape_600,
        f_s_Vessel_dimenion_601,
        f_s_Vessel_dimenion_602,
        f_s_Vessel_dimenion_603,
        f_s_correction_factor_606,
        f_s_Break_point_610,
        f_s_Break_point_611,
        f_s_Break_point_612,
        f_s_Break_point_613,
        f_s_Break_point_614,
        f_s_Break_point_615,
        f_s_Break_point_616,
        f_s_Break_point_617,
        f_s_Break_point_618,
        f_s_Break_point_619,
        f_s_Break_point_620,
        f_s_Break_point_621,
        f_s_Break_point_622,
        f_s_Break_point_623,
        f_s_Break_point_624,
        f_s_Break_point_625,
        f_s_Break_point_626,
        f_s_Break_point_627,
        f_s_Break_point_628,
        f_s_Break_point_629,
        f_s_Break_point_630,
        f_s_Break_point_631,
        f_s_Break_point_632,
        f_s_Break_point_633,
        f_s_Break_point_634,
        f_s_Break_point_635,
        f_s_Break_point_636,
        f_s_Break_point_637,
        f_s_Break_point_638,
        f_s_Break_point_639,
        f_s_Break_point_640,
        f_s_Break_point_641,
        f_s_Number_breakpoints_set_697,
        f_s_calculated_volume_604,
        f_s_max_volume_607,
        f_s_vapour_compensation_645,
        f_s_reset_break_pomits_696,
        f_s_failsafe_mode_808,
        f_s_failsafe_timeout_809,
        f_s_four_20_output_low_point_834,
        f_s_four_20_output_high_point_835,
        f_s_spare_841,
        f_S_temperature_source_852,
        f_s_fixed_temperature_854,
        f_s_velocity_860,
        f_s_fill_damping_870,
        f_s_empty_damping_871,
        f_s_gate_width_881,
        f_s_Peak_percenetage_884,
        f_s_height_above_loss_limit_905,
        f_s_side_clearance_906,
        f_s_software_revision_926,
        f_s_hardware_revision_927,
        f_s_date_931,
        f_s_time_932,
        f_s_save_echo_datem_trace_on_loe_950,
        f_s_default_unit_930,
        f_s_date_time_format_933,
        f_s_alarm_low_point_951,
        f_s_alarm_high_point_952,
        f_s_alarm_mode_953,
        f_s_checksum,
    }

    /// <summary>
    /// Owns the DataSet that the loaders fill and exposes it through _parameter_dataset; the
    /// settings methods read and write Globals instead.
    /// </summary>
    class load_save_settings_and_parameters
    {
        /// <summary>
        /// Replaced by load_parameter_file when that method is given a DataSet, after which all
        /// tables are added to the caller's DataSet.
        /// </summary>
        private DataSet local_ds = new DataSet();
        /// <summary>
        /// Rebuilt by each method before use, so between calls it only holds the last path
        /// computed.
        /// </summary>
        private string app_data_path = "";

        public DataSet _parameter_dataset
        {
            get { return local_ds; }
            set { local_ds = value; }
        }

        /// <summary>
        /// Removes the per-user settings file, so the next load_data_settings call falls back to
        /// the copy beside the executable. Nothing happens if the file is absent.
        /// </summary>
        public void delete_user_ini_file()
        {
            app_data_path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Sonaris\\HartLite\\dBilite.xml";
            if (File.Exists(app_data_path))
            {
                File.Delete(app_data_path);
            }
        }



        /// <summary>
        /// Writes the Globals settings as one Settings root with one child element per value into
        /// the per-user folder, creating that folder first.
        /// </summary>
        public void save_data_settings()
        {
			try
			{
				//Locations
				string appDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				string appFilename = "\\dBilite.xml";
				// Only the application data folder is kept here; the path actually written is
				// built from appDataDirectory and appFilename.
				app_data_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				appDataDirectory = appDataDirectory + "\\Sonaris";
                // Each folder level is checked and created in turn, giving the same per-user
                // folder that delete_user_ini_file and load_data_settings use.
                DirectoryInfo dir = new DirectoryInfo(appDataDirectory);
                if (!dir.Exists)
                    dir.Create();
                appDataDirectory = appDataDirectory + "\\HartLite";
                DirectoryInfo dir2 = new DirectoryInfo(appDataDirectory);
                if (!dir2.Exists)
                    dir2.Create();
             
				// true makes the encoding write a UTF-8 byte order mark at the start of the file.
				UTF8Encoding encoding = new UTF8Encoding(true);

                // Opening the writer replaces any existing file. If an exception occurs before
                // Close, the using block closes the writer, and the file may be incomplete.
                using (XmlTextWriter writer = new XmlTextWriter(appDataDirectory + appFilename, encoding))
                {
				writer.Formatting = Formatting.Indented;

				// No WriteStartDocument call comes first, so the file begins with the Settings
				// element and has no XML declaration.
				writer.WriteStartElement("Settings");
				writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

				// Element names here must match the case labels in load_data_settings exactly,
				// spelling included; otherwise the value is skipped on load without any message.
				writer.WriteElementString("Ini_file_version", Globals.ini_file_version);
                writer.WriteElementString("Port", Globals.port_name);
                // BitConverter gives hyphen-separated hex such as "1A-2B". The replace turns it
                // into "1A 2B", the form that load_data_settings splits on spaces and parses as
                // base 16.
                writer.WriteElementString("Device_Type", System.BitConverter.ToString(Globals.Device_type).Replace("-", " "));
                writer.WriteElementString("Device_ID", System.BitConverter.ToString(Globals.Device_id).Replace("-", " "));
                // Manufacturer ID bytes and the poll address are written in decimal, matching the
                // plain Convert.ToByte calls on load.
                writer.WriteElementString("Manufacterers_ID0", Globals.Manufacters_ID[0].ToString());
                writer.WriteElementString("Manufacterers_ID1", Globals.Manufacters_ID[1].ToString());
                writer.WriteElementString("Poll_address", Globals.Device_polling_address.ToString());
                writer.WriteElementString("Distributor", Globals.distributor);
                // Written with ToString and read back with Convert.ToInt16, so the value must fit
                // in a short to round-trip.
                writer.WriteElementString("Date_format", Globals.date_format.ToString());
                writer.WriteElementString("Language", Globals.language);
                writer.WriteElementString("Form_icon", Globals.Form_icon_name);
                writer.WriteElementString("Taskbar_icon", Globals.Taskbar_icon_name);
                writer.WriteElementString("Logon_icon", Globals.Logon_icon_name);
                writer.WriteElementString("Logon_company_name", Globals.Logon_company_name);
                writer.WriteElementString("Product_name", Globals.Product_name);
                writer.WriteElementString("Logon_version_text", Globals.Logon_version_text);
                writer.WriteElementString("Logon_passcode_text", Globals.Logon_passcode_text);
                writer.WriteElementString("Logon_warning_text", Globals.Logon_warning_text);
                writer.WriteElementString("Logon_picture_file_name", Globals.Logon_picture_file_name);
                writer.WriteElementString("Logon_cancel_button_text", Globals.Logon_cancel_button_text);
                writer.WriteElementString("Logon_OK_button_text", Globals.Logon_OK_button_text);

				writer.WriteEndElement();
				writer.Close();
                }
			}
			catch(Exception e)
			{
				// A failed save is only reported. The method returns normally, so callers cannot
				// tell that it failed.
				MessageBox.Show( "Error saving file" + e.Message);
			}
        }


        /// <summary>
        /// Fills Globals from the per-user settings file, or from the file beside the executable
        /// when the user file is missing or get_install_ini_file is true. Returns "File not found"
        /// only when the chosen file does not exist; success and caught exceptions both return "".
        /// Values read before an error stay applied.
        /// </summary>
        public string load_data_settings(bool get_install_ini_file = false)
        {
            string element = "";
            // Replaced by the Split result before it is ever read.
            string[] separator = new string[4];
            // A start value that matches no case label below.
            element = "ff";
            string retval = "";
            try
            {
                 app_data_path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Sonaris\\HartLite\\dBilite.xml";
                 // The non-short-circuit | evaluates both sides; the result is the same as with
                 // ||.
                 if ((!File.Exists(app_data_path))| get_install_ini_file)
                 {
                     string filePath = Path.GetDirectoryName(Application.ExecutablePath);
                     app_data_path = filePath + "\\dBilite.xml";
                 }
                
                // The fallback path is not checked before this point, so when neither file exists
                // the method ends with "File not found".
                if (File.Exists(app_data_path))
                {
                    using (XmlReader reader = XmlReader.Create(app_data_path))
                    {
                    //Read the file to the end
                    while (reader.Read())
                    {
                       {
                            // With default reader settings, whitespace between elements arrives as
                            // Whitespace nodes, not Text, so the indentation written by
                            // save_data_settings never overwrites a value.
                            switch (reader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    // Kept until the next start element. An empty element produces
                                    // no Text node, so the matching Globals field keeps its
                                    // previous value.
                                    element = reader.Name;
                                    break;
                                 case XmlNodeType.Text:
                                     switch (element)
                                     {
                                        case "Ini_file_version":
                                            Globals.ini_file_version = reader.Value;
                                             break;
                                         case "Port":
                                             Globals.port_name = reader.Value;
                                             break;
                                         case "Device_Type":
                                             // Needs at least two space-separated hex tokens: "1A
                                             // 2B" sets the bytes 0x1A and 0x2B. Fewer tokens
                                             // throw IndexOutOfRangeException, which ends the read
                                             // at the catch. Globals.Device_type must already have
                                             // at least two elements.
                                             separator = reader.Value.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); Globals.Device_type[0] = Convert.ToByte(separator[0], 16); Globals.Device_type[1] = Convert.ToByte(separator[1], 16);
                                             break;
                                         case "Device_ID":
                                             // Same format with three tokens, written to
                                             // Globals.Device_id[0] through [2]. Any extra tokens
                                             // are ignored.
                                             separator = reader.Value.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); Globals.Device_id[0] = Convert.ToByte(separator[0], 16); Globals.Device_id[1] = Convert.ToByte(separator[1], 16); Globals.Device_id[2] = Convert.ToByte(separator[2], 16);
                                             break;
                                        case "Manufacterers_ID0":
                                             // Decimal text from 0 to 255. A larger value throws
                                             // OverflowException and stops the read, so later
                                             // elements are not applied.
                                             Globals.Manufacters_ID[0] = Convert.ToByte(reader.Value);
                                             break;
                                         case "Manufacterers_ID1":
                                             Globals.Manufacters_ID[1] = Convert.ToByte(reader.Value);
                                             break;
                                         case "Poll_address":
                                             Globals.Device_polling_address = Convert.ToByte(reader.Value);
                                             break;
                                         case "Distributor":
                                             Globals.distributor  = reader.Value;
                                             break;
                                         case "Date_format":
                                             Globals.date_format = Convert.ToInt16(reader.Value);
                                             break;
                                          case "Language":
						                     // The language class compares this exactly with
						                     // "English" and "German"; any other value makes its
						                     // lookups return "".
						                     Globals.language = reader.Value;
						                     break;
                                          case "Form_icon":
                                              Globals.Form_icon_name = reader.Value;
                                              break;
                                          case "Taskbar_icon":
                                              Globals.Taskbar_icon_name = reader.Value;
                                              break;
                                          case "Logon_icon":
                                              Globals.Logon_icon_name = reader.Value;
                                              break;
                                          case "Logon_company_name":
                                              Globals.Logon_company_name = reader.Value;
                                              break;
                                          case "Product_name":
                                              Globals.Product_name = reader.Value;
                                              break;
                                          case "Logon_version_text":
                                              Globals.Logon_version_text = reader.Value;
                                              break;

                                          case "Logon_passcode_text":
                                              Globals.Logon_passcode_text = reader.Value;
                                              break;
                                          case "Logon_warning_text":
                                              Globals.Logon_warning_text = reader.Value;
                                              break;
                                          case "Logon_picture_file_name":
                                              Globals.Logon_picture_file_name = reader.Value;
                                              break;
                                          case "Logon_cancel_button_text":
                                              Globals.Logon_cancel_button_text = reader.Value;
                                              break;
                                          case "Logon_OK_button_text":
                                              Globals.Logon_OK_button_text = reader.Value;
                                              break;
                                   }
                                    // Element names without a case label fall through the inner
                                    // switch and are ignored.
                                    break;

                                case XmlNodeType.EndElement:
                                    break;
                                case XmlNodeType.Attribute:
                                    break;


                            }
                        }
                    }
                    // The using block closes the reader and the file on an exception too.
                    reader.Close();
                    }

                }
                else  retval = "File not found";

            }
            catch (Exception e)
            {
                // Reported and swallowed; the method still returns retval, which is "" on this
                // path.
                MessageBox.Show("load_data_settings Error:: " + e.Message);
            }
            return retval;
        }


        /// <summary>
        /// Builds the Parameters, Floats and Integers tables and fills them from the default
        /// parameter XML. Returns true only when the whole file was read. A non-null argument
        /// becomes this object's DataSet from then on; null keeps the current one.
        /// </summary>
        public bool load_parameter_file(DataSet form1_dataset)
        {
            if (form1_dataset != null)  local_ds = form1_dataset;
            // These adds run before the try, so a DataSet that already holds one of these table
            // names throws DuplicateNameException to the caller instead of showing a message box.
            DataTable table1 = local_ds.Tables.Add("Parameters");
            table1.Columns.Add("offset", typeof(Int32));
            table1.Columns.Add("Index", typeof(string));
            table1.Columns.Add("Parameter", typeof(string));
            table1.Columns.Add("Read_Write", typeof(string));
            table1.Columns.Add("Units", typeof(string));
            table1.Columns.Add("Min", typeof(string));
            table1.Columns.Add("Max", typeof(string));
            table1.Columns.Add("Default", typeof(string));
            table1.Columns.Add("Value", typeof(string));
            table1.Columns.Add("Calibration_value", typeof(string));
            table1.Columns.Add("Display_value", typeof(string));

            DataTable table2 = local_ds.Tables.Add("Floats");
            table2.Columns.Add("index", typeof(Int32));
            table2.Columns.Add("value", typeof(string));

            DataTable table3 = local_ds.Tables.Add("Integers");
            table3.Columns.Add("index", typeof(Int32));
            table3.Columns.Add("value", typeof(string));

            string current_element = "";
            // Each counter is the index of the last row added to its table, and -1 means no record
            // yet. A field that arrives before its section's first Index throws, which ends the
            // load with false.
            int row1_count = -1;
            int row2_count = -1;
            int row3_count = -1;

            // Resolved against the current working directory, unlike load_language_file, which
            // uses the executable's folder.
            string File_name = System.IO.Directory.GetCurrentDirectory() + "\\Hart Lite Default parameters\\dBi6 Parameters.xml";
            bool return_bool = false;
            try
            {
                string element = "";
                element = "ff";
                using (XmlReader reader = XmlReader.Create(File_name))
                {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            element = reader.Name;
                            // Only the three section names change current_element, and EndElement
                            // does not reset it, so every record belongs to the most recently
                            // opened section.
                            switch (element)
                            {
                                case "Parameters":
                                    current_element = element;
                                    break;
                                case "Floats":
                                    current_element = element;
                                    break;
                                case "Integers":
                                    current_element = element;
                                    break;
                            }
                            break;
                        case XmlNodeType.Text:
                            switch (current_element)
                            {
                                case "Parameters":
                                    {
                                        switch (element)
                                        {
                                            case "Index":
                                                DataRow row1 = table1.NewRow();
                                                // The Index text goes into the offset column; the
                                                // Index column is not filled here. Invariant culture
                                                // with NumberStyles.Number reads "1,024" as 1024 on
                                                // any locale.
                                                row1["offset"] = int.Parse(reader.Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                                                // The row is added at once; the fields that follow
                                                // are written into it by position through
                                                // row1_count.
                                                table1.Rows.Add(row1);
                                                row1_count++;
                                                break;
                                            case "Parameter":
                                                // Fills the row added by the last Index, so each
                                                // record must give its Index first.
                                                table1.Rows[row1_count]["Parameter"] = reader.Value;
                                                break;
                                            case "Read_Write":
                                                table1.Rows[row1_count]["Read_Write"] = reader.Value;
                                                break;
                                            case "Units":
                                                table1.Rows[row1_count]["Units"] = reader.Value;
                                                break;
                                            case "Min":
                                                table1.Rows[row1_count]["Min"] = reader.Value;
                                                break;
                                            case "Max":
                                                table1.Rows[row1_count]["Max"] = reader.Value;
                                                break;

                                            case "Default":
                                                table1.Rows[row1_count]["Default"] = reader.Value;
                                                break;
                                            case "Value":
                                                table1.Rows[row1_count]["Value"] = reader.Value;
                                                break;
                                            case "Calibration_value":
                                                table1.Rows[row1_count]["Calibration_value"] = reader.Value;
                                                break;
                                            case "Display_value":
                                                table1.Rows[row1_count]["Display_value"] = reader.Value;
                                                break;
                                        }
                                        break;
                                    }
                                case "Floats":
                                    {
                                        switch (element)
                                        {
                                            case "Index":
                                                DataRow row2 = table2.NewRow();
                                                row2["index"] = int.Parse(reader.Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                                                table2.Rows.Add(row2);
                                                row2_count++;
                                                break;
                                            case "Value":
                                                // Column lookup by name falls back to a
                                                // case-insensitive match, so "Value" reaches the
                                                // "value" column. Invariant culture reads "1.5" the
                                                // same way on a system that uses a comma as decimal
                                                // separator.
                                                table2.Rows[row2_count]["Value"] = float.Parse(reader.Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                                                break;
                                        }
                                        break;
                                    }
                                case "Integers":
                                    {
                                        switch (element)
                                        {
                                            case "Index":
                                                DataRow row3 = table3.NewRow();
                                                row3["index"] = int.Parse(reader.Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                                                table3.Rows.Add(row3);
                                                row3_count++;
                                                break;
                                            case "Value":
                                                // Parsed as an int, which rejects text a float would
                                                // accept, and then stored in the string value
                                                // column.
                                                table3.Rows[row3_count]["value"] = int.Parse(reader.Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                                                break;

                                        }
                                        break;
                                    }

                            }
                            break;

                        case XmlNodeType.EndElement:
                            break;
                        case XmlNodeType.Attribute:
                            break;
                    }
                }
                // Only Parameters is accepted here, so rows in Floats and Integers keep RowState
                // Added.
                table1.AcceptChanges();
                reader.Close();
                }
                // Reached only when the whole file was read without an exception.
                return_bool = true;
            }
            catch (Exception ex)
            {
                // A missing file or a bad number lands here. Rows parsed before the error stay in
                // the tables, and the method returns false.
                MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
            }
            return return_bool;
        }


        /// <summary>
        /// Adds a "language" table with an offset column, a tag column and one column per language
        /// to the DataSet, then fills it from the language XML beside the executable. A missing
        /// file is skipped without a message, and in that case no table is added.
        /// </summary>
        public void load_language_file()
        {
            // Application.StartupPath is the executable's folder, so the file is found whatever
            // the working directory is.
            string exe_path=Application.StartupPath;
            string File_name = exe_path + "\\Hart Lite language\\dbi_lite_language.xml";
            try{ 
            if (File.Exists(File_name))
            {
                using (XmlReader reader = XmlReader.Create(File_name))
                {
                // The table is added before reading, so a second call throws
                // DuplicateNameException, which is caught and shown; the using block closes the
                // reader.
                DataTable table1 = local_ds.Tables.Add("language");
                table1.Columns.Add("offset", typeof(Int32));
                table1.Columns.Add("tag", typeof(string));
                table1.Columns.Add("English", typeof(string));
                table1.Columns.Add("German", typeof(string));
                table1.Columns.Add("French", typeof(string));
                table1.Columns.Add("Italian", typeof(string));
               
                string current_element = "";
                // Index of the last row added. Each record must start with offset, since tag and
                // the text columns are written into that row.
                int row1_count = -1;

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // There are no sections here: any element whose name matches a case
                            // label fills that column of the current row.
                            current_element = reader.Name;
                            break;
                        case XmlNodeType.Text:
                            switch (current_element)
                            {
                                case "offset":
                                    DataRow row1 = table1.NewRow();
                                    // Invariant culture with NumberStyles.Number, so thousands
                                    // separators such as "1,024" are accepted whatever the system
                                    // locale.
                                    row1["offset"] = int.Parse(reader.Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                                    table1.Rows.Add(row1);
                                    row1_count++;
                                    break;
                                case "tag":
                                    table1.Rows[row1_count]["tag"] = reader.Value;
                                    break;
                                case "English":
                                    table1.Rows[row1_count]["English"] = reader.Value;
                                    break;
                                case "German":
                                    table1.Rows[row1_count]["German"] = reader.Value;
                                    break;
                                 case "French":
                                    table1.Rows[row1_count]["French"] = reader.Value;
                                    break;
                                 case "Italian":
                                    table1.Rows[row1_count]["Italian"] = reader.Value;
                                    break;
                                
                            }
                            break;

                        case XmlNodeType.EndElement:
                            break;
                        case XmlNodeType.Attribute:
                            break;
                    }
                }
                reader.Close();
                // Marks the loaded rows Unchanged, so later edits show up as modifications.
                table1.AcceptChanges();
                }
              }
            }
            catch (Exception ex)
            {
                // ex.ToString includes the exception type and stack trace, not just the message.
                MessageBox.Show(string.Format("Error {0}", ex.ToString()));
            }
        }

    }
}

/*
 * Translates UI text by looking up a key in the "language" table of the static parameter_dataset
 * and returning the column that Globals.language picks: English or German, otherwise "". Each
 * lookup scans the rows in order and stops at the first row whose column 1 equals the key, so a
 * duplicated key's later rows are never used. Columns 1 to 3 line up with tag, English and German
 * in the table that load_language_file builds. The update methods replace Text only when the
 * lookup comes back non-empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class language
    {
        /// <summary>
        /// Static, so every language instance reads the same DataSet. get_description_from_pnum and
        /// the update methods index its "language" table without a null check.
        /// </summary>
        public static DataSet parameter_dataset = new DataSet();

        /// <summary>
        /// Builds the key "D_" plus the parameter number. "p104" is upper-cased to "P104", split on
        /// 'P' into {"", "104"}, and gives "D_104". Input without the prefix is used as given and
        /// is not upper-cased.
        /// </summary>
        public string get_description_from_pnum(string pnum)
        {
            string ucp = pnum.ToUpper();
            string[] Pnums;
            string ReturnString = "";
            string device_desc;
            if (ucp.StartsWith("P"))
            {
                Pnums = ucp.Split('P');
                pnum = Pnums[1];
            }
            ReturnString = "";
            device_desc = "D_" + pnum;
            foreach (DataRow r in parameter_dataset.Tables["language"].Rows)
            {
                if (r[1].ToString() == device_desc)
                {
                    if (Globals.language == "English") ReturnString = r[2].ToString();
                    else if (Globals.language == "German") ReturnString = r[3].ToString();
                    break;
                }
            }
            return ReturnString;
        }

       /// <summary>
       /// Same lookup as the private helper, but it returns "" instead of touching the table when
       /// no "language" table exists.
       /// </summary>
       public string get_string_from_control_name(string label_name)
        {
            string ReturnString = "";
                if (parameter_dataset.Tables["language"] != null)
                {
                    foreach (DataRow r in parameter_dataset.Tables["language"].Rows)
                    {
                        if (r[1].ToString() == label_name)
                        {
                             if (Globals.language == "English") ReturnString = r[2].ToString();
                            else if (Globals.language == "German") ReturnString = r[3].ToString();
                            break;
                        }
                    }
                }
                return ReturnString;
        }

       private string get_control_laguage_string_from_control_name(string control_name)
        {
            string ReturnString = "";
            {
                foreach (DataRow r in parameter_dataset.Tables["language"].Rows)
                {
                    if (r[1].ToString() == control_name)
                    {
                        if (Globals.language == "English") ReturnString = r[2].ToString();
                        else if (Globals.language == "German") ReturnString = r[3].ToString();
                        break;
                    }
                }
            }
            return ReturnString;
        }

        public void update_control_string_to_language(Control controls)
        {
            GetAllControls(controls);
        }

        public void update_menus_by_language(MenuStrip menus)
        {
            string label_text;
            // Only top-level menu items and their direct drop-down items are translated; other
            // items, such as separators, are passed over at the top level.
            foreach (ToolStripMenuItem menu_item in menus.Items.OfType<ToolStripMenuItem>())
            {
                 if (menu_item.Name != null)
                {
                    label_text="";
                    if (menu_item.HasDropDownItems)
                    {
                        // Every drop-down item is looked up by its name, separators included, and
                        // changes only if a row carries that name.
                        foreach (ToolStripItem drop_down_item in menu_item.DropDownItems)
                        {
                            label_text = get_control_laguage_string_from_control_name(drop_down_item.Name);
                            if(label_text != "") drop_down_item.Text =label_text;
                        }
                    }
                    label_text = get_control_laguage_string_from_control_name(menu_item.Name);
                    if (label_text != "") menu_item.Text = label_text;
                }

            }
        }
        public void update_form(Form this_form)
        {
            string label_text = "";
            label_text = get_control_laguage_string_from_control_name(this_form.Name);
            // As for controls and menus, an empty lookup leaves the caption in place.
            if (label_text != "") this_form.Text=label_text;
           
        }


        /// <summary>
        /// Recurses into each child before translating that child, so the whole tree below
        /// container is handled depth-first. The container's own Text is left alone; update_form
        /// covers a form's caption.
        /// </summary>
        public void GetAllControls(Control container)
        {
            string label_text;
            foreach (Control c in container.Controls)
            {
                GetAllControls(c);
                if (c.Name != null)
                {
                    label_text = "";
                    label_text = get_control_laguage_string_from_control_name(c.Name);
                    if (label_text != "") c.Text = label_text;
                }
            }
        }
    }
}

/*
 * Holds the program's shared defaults and lookup tables as public static fields, so any class can
 * read or overwrite them through the type name without passing an instance around. The string
 * fields hold the parameter file path, language, port, and the logon texts and image file names.
 * The byte and number arrays hold device identity and run-time values. The tables are joined by
 * key: the logon level picks one parameter name list, each name can be found in the description
 * table and the limits table, and a limits row's unit code is turned into display text through the
 * two parallel unit arrays.
 */
using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Top-level class with no access modifier, so it is internal to its assembly. It declares no
    /// instance members, so an instance would add nothing beyond the static fields, which are
    /// initialised once before the type is first used.
    /// </summary>
    class Globals
    {
      
        /// <summary>
        /// The doubled backslash in the literal gives one folder separator. A relative path handed
        /// to the usual file APIs is resolved against the process's current directory, not the
        /// executable's folder, so starting the program from another directory changes which file
        /// is found.
        /// </summary>
        public static string load_parameter_file_path = "Default parameters\\dBi6 Parameters.xml";
        /// <summary>
        /// Language is kept as plain text; an ordinary C# string comparison is ordinal and
        /// case-sensitive, so "english" would not equal this default.
        /// </summary>
        public static string language = "English";
        /// <summary>
        /// Held as the string "0" rather than a number, so code that needs a numeric value must
        /// parse it first. Comparing it with the integer 0 directly would not compile.
        /// </summary>
        public static string distributor = "0";
        /// <summary>
        /// Only the port name is stored here; a wrong or absent port is not detected until
        /// something tries to open it.
        /// </summary>
        public static string port_name = "Com1";
        /// <summary>
        /// Branding text stored as a plain string. Any code may overwrite it at run time, and later
        /// readers see whichever value was stored last.
        /// </summary>
        public static string Logon_company_name = "NORVANE";
        /// <summary>
        /// Taskbar_icon and Taskbar_icon_name further down hold the same file name in two separate
        /// fields. Changing one leaves the other unchanged, so both must be edited together to keep
        /// them in step.
        /// </summary>
        public static string Taskbar_icon = "dBi Hart PC.ico";
        /// <summary>
        /// Product_name and Form_logon_name start with the same text but are independent fields;
        /// changing one does not affect the other.
        /// </summary>
        public static string Product_name = "dBi Hart PC Lite";
        public static string Form_logon_name = "dBi Hart PC Lite";
        /// <summary>
        /// Form_icon has a twin in Form_icon_name with the same starting value; they are separate
        /// fields and must be kept in step by hand.
        /// </summary>
        public static string Form_icon = "dBi Hart PC.ico";
        /// <summary>
        /// Logon_icon has a twin in Logon_icon_name with the same starting value; an edit to one
        /// does not reach the other.
        /// </summary>
        public static string Logon_icon = "dBi Hart PC.ico";
        /// <summary>
        /// Bare file name with no folder, so it is resolved relative to whatever directory the
        /// loading code uses, normally the current directory for a relative path. Renaming the
        /// image on disk requires changing this string.
        /// </summary>
        public static string Logon_picture_file_name = "p_painting.jpg";
        /// <summary>
        /// Second copy of the form icon file name; see Form_icon above.
        /// </summary>
        public static string Form_icon_name = "dBi Hart PC.ico";
        public static string Taskbar_icon_name = "dBi Hart PC.ico";
        public static string Logon_icon_name = "dBi Hart PC.ico";
        /// <summary>
        /// Label and button texts for the logon dialog, kept as data so they can be replaced in one
        /// place. Overwriting them only changes what is read after the write.
        /// </summary>
        public static string Logon_version_text = "Version";
        public static string Logon_passcode_text = "";
        public static string Logon_warning_text = "";
        public static string Logon_cancel_button_text = "Cancel";
        public static string Logon_OK_button_text = "OK"; 
        /// <summary>
        /// Version kept as text, so string comparison is not numeric: "1.000" and "1.0" are
        /// unequal, and ordinally "10.000" sorts before "2.000" because '1' comes before '2'. Parse
        /// it before comparing versions by magnitude.
        /// </summary>
        public static string ini_file_version = "1.000";
        /// <summary>
        /// This is the current access level, starting at 0. It chooses which of the
        /// parameter_list_logon_ arrays applies.
        /// </summary>
        public static int logon_level = 0;
        /// <summary>
        /// Fixed-size buffers allocated once, of 2, 3 and 2 bytes. Writing element by element keeps
        /// the same array object that other code may already hold. Assigning a new array replaces
        /// the reference only for later readers. Any index past the length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static byte[] Device_type = new byte[2];
        public static byte[] Device_id = new byte[3];
        public static byte[] Manufacters_ID = new byte[2];
        /// <summary>
        /// A byte holds 0 to 255, which covers the 0 to 63 range given for row "133" of the limits
        /// table, described as the poll address.
        /// </summary>
        public static byte Device_polling_address = 0;
        /// <summary>
        /// Stored as a plain int starting at 0; nothing in this class restricts which values may be
        /// written to it.
        /// </summary>
        public static int date_format = 0; 

        /// <summary>
        /// 256 floats, all 0 at start, so valid indexes are 0 to 255. Any other index throws
        /// IndexOutOfRangeException at run time rather than being ignored.
        /// </summary>
        public static float[] runtime_float_array = new float[256];
        /// <summary>
        /// 50 ints, all 0 at start, so valid indexes are 0 to 49.
        /// </summary>
        public static int[] runtime_int_array = new int[50];

        /// <summary>
        /// Names are "P" plus the parameter number with no padding, for example "P20". The second
        /// list writes the same parameter as "P020", so an exact string match treats these as
        /// different keys. Entries are not in numeric order: "P697" appears before "P610". Callers
        /// must therefore search the list rather than index it by parameter number.
        /// </summary>
        public static string[] parameter_list_logon_1 =
                {
                "P20", "P21", "P100", "P101", "P102", "P104", "P105", "P106", "P107", 
                "P108","P580", "P581", "P582", "P583", "P584", "P585", "P586", "P600", "P601", 
                "P602", "P603", "P604", "P605", "P606", "P607","P697", "P610", "P611", "P612", "P613", "P613",
                "P614", "P615","P616", "P617", "P618", "P619", "P620", "P621", "P622", "P623", "P624", "P625",
                 "P626", "P627", "P628", "P629", "P630", "P631", "P632", "P633", "P634", "P635", "P636", "P637",
                 "P638", "P639", "P640", "P641", "P645", "P696", "P697", "P808", "P809", 
                "P834", "P835", "P838", "P839", "P840", "P851", "P852", "P854",
                "P860", "P870", "P871", "P881", "P884", "P905", "P906",
                "P921", "P922", "P926", "P927", "P928","P930", "P931", "P932" , 
                 "P940", "P941", "P942", "P943", "P944","P950"
                                                
                                                

                };


        /// <summary>
        /// Pads numbers below 100 to three digits, for example "P005" and "P020". That differs from
        /// the description table ("P05") and the limits table ("05"), so joining them needs the key
        /// rewritten into each table's form. This list includes entries the first list lacks, such
        /// as P109 to P132 and P951 to P953. The first list also has entries not in this one, such
        /// as P840, so neither list contains the other.
        /// </summary>
        public static string[] parameter_list_logon_2 =
                {
                "P005", "P006", "P007","P020", "P021", "P028", "P035", "P042", "P043", "P044", "P045", "P047",
                "P049", "P066", "P067", "P071","P085","P086", "P087", "P088", "P090", "P092", "P093","P100",
                 "P101", "P102", "P104", "P105", "P106", "P107", "P108", "P109", "P110", "P111", "P112",
                 "P113", "P114","P115", "P116", "P117", "P118", "P119", "P120","P121", "P122", "P123",
                 "P124", "P125", "P126", "P127", "P128", "P129", "P130", "P131", "P132", "P580", "P581", "P582",
                 "P583", "P584", "P585", "P586", "P600", "P601", "P602", "P603", "P604", "P605", "P606",
                 "P607", "P610", "P611", "P612", "P613", "P614", "P615", "P616", "P617", "P618","P619", "P620", 
                 "P621", "P622", "P623", "P624", "P625", "P626", "P627", "P628", "P629", "P630", "P631", "P632",
                 "P633", "P634", "P635", "P636", "P637","P638", "P639", "P640", "P641", 
                 "P645", "P696", "P697", "P808", "P809", "P834", "P835", "P838", "P839", "P851", "P852",
                 "P854","P860", "P870", "P871", "P881", "P884", "P905", "P906","P921", "P922", "P926", 
                 "P927", "P928","P930", "P933",  "P931", "P932","P940", "P941", "P942",
                 "P943", "P944","P950", "P951", "P952", "P953"

                };
        /// <summary>
        /// Two columns per row: column 0 is the key and column 1 is the display text. Read the row
        /// count with GetLength(0) and row i with [i,0] and [i,1]. Keys drop leading zeros ("P05",
        /// "P20"), and "P0" labels the item count. Rows are not in numeric order, so lookups scan
        /// linearly. Texts repeat, for example "Serial no" for P928 and P92 and "Default unit" for
        /// P88 and P930, so text cannot be used to find the key.
        /// </summary>
        public static string[,] description_array =
                {
                    {"P0" , "Number of items" } ,
                    {"P101" , "Transducer type" } ,
                    {"P928" , "Serial no" } ,
                    {"P133" , "Poll address " } ,
                    {"P90" , "Customer iD" } ,
                    {"P92" , "Serial no" } ,
                    {"P838" , "Low ma trim" } ,
                    {"P839" , "High ma trim" } ,
                    {"P104" , "Measurement units" } ,
                    {"P102" , "Material type" } ,
                    {"P105" , "Empty distance" } ,
                    {"P106" , "Span" } ,
                    {"P107" , "Near Blanking" } ,
                    {"P108" , "Far blanking" } ,
                    {"P851" , "Transducer offset" } ,
                    {"P940" , "No of starts" } ,
                    {"P941","Last power off Date" }  ,
                    {"P942","Last power off Time" }  ,
                    {"P943","Last power run time mins" }  ,
                    {"P944","Total runtime hours" }  ,
                    {"P100","Measurement Mode" }  ,
                    {"P921","Enable pass code" }  ,
                    {"P922","Passcode" }   ,
                    {"P05","Enable 4-20 current signalling" }  ,
                    {"P06","Send hart level on first ping" }  ,
                    {"P07","Boot Loader version" }   ,
                    {"P20","Reset datem" }  ,
                    {"P21","Set datem distance" }  ,
                    {"P28","Ping Width mode" } ,
                    {"P35","Noise Floor Clamp" }   ,
                    {"P42","Display resolution" }   ,
                    {"P43","Breakpoint" }  ,
                    {"P44","Gain" }  ,
                    {"P45","Average count" }  ,
                    {"P47","Gate count" }  ,
                    {"P49","Scale first" }  ,
                    {"P66","Datem speed" } ,
                    {"P67","Echo Algorithm" }  ,
                    {"P71","Datem on/Off" } ,
                    {"P85","Debug Mode" }   ,
                    {"P86","Ping interval" }  ,
                    {"P87","Start up current" }  ,
                    {"P88","Default unit" }  ,
                    {"P93","Hardware version" }  ,
                    {"P109","Loss limit X1" }   ,
                    {"P110","Datem Limit Y1" } ,
                    {"P111","Datem limit X2" } ,
                    {"P112","Datem Limit Y2" }  ,
                    {"P113","Datem limit X3" }  ,
                    {"P114","Datem Limit Y3" }  ,
                    {"P115","Datem limit X4" }  ,
                    {"P116","Datem Limit Y4" }  ,
                    {"P117","Datem limit X5" }  ,
                    {"P118","Datem Limit Y5" }  ,
                    {"P119","Datem limit X6" }  ,
                    {"P120","Datem Limit Y6" }  ,
                    {"P121","Datem limit X7" }  ,
                    {"P122","Datem Limit Y7" }  ,
                    {"P123","Datem limit X8" }  ,
                    {"P124","Datem Limit Y8" }  ,
                    {"P125","Datem limit X9" }  ,
                    {"P126","Datem Limit Y9" }  ,
                    {"P127","Datem limit X10" }  ,
                    {"P128","Datem Limit Y10" }   ,
                    {"P129","Datem limit X11" }  ,
                    {"P130","Datem Limit Y11" }  ,
                    {"P131","Datem limit X12" }  ,
                    {"P132","Datem Limit Y12" }  ,
                    {"P580","Minumum temperature" }  ,
                    {"P581","Minumum temperature date" }  ,
                    {"P582","Minumum temperature time" } ,
                    {"P583","Maximum temperature" }  ,
                    {"P584","Maximum temperature date" }  ,
                    {"P585","Maximum temperature time" }  ,
                    {"P586","Current temperature" }   ,
                    {"P605","Volume units" }   ,
                    {"P600","Vessel Shape" }   ,
                    {"P601","Vessel Dimension 1" }   ,
                    {"P602","Vessel Dimension 2" }   ,
                    {"P603","Vessel Dimension 3" }   ,
                    {"P604","Calculated Volume" }  ,
                    {"P606","Correction factor" }  ,
                    {"P607","Max volume" }   ,
                    {"P610","Break point" }   ,
                    {"P611","Break point" }   ,
                    {"P612","Break point" }  ,
                    {"P613","Break point" }  ,
                    {"P614","Break point" }  ,
                    {"P615","Break point" }  ,
                    {"P616","Break point" } ,
                    {"P617","Break point" }   ,
                    {"P618","Break point" }  ,
                    {"P619","Break point" }  ,
                    {"P620","Break point" }  ,
                    {"P621","Break point" }  ,
                    {"P622","Break point" }  ,
                    {"P623","Break point" }  ,
                    {"P624","Break point" }  ,
                    {"P625","Break point" }  ,
                    {"P626","Break point" }  ,
                    {"P627","Break point" }  ,
                    {"P628","Break point" }  ,
                    {"P629","Break point" }  ,
                    {"P630","Break point" }  ,
                    {"P631","Break point" }  ,
                    {"P632","Break point" }  ,
                    {"P633","Break point" }  ,
                    {"P634","Break point" }  ,
                    {"P635","Break point" }  ,
                    {"P636","Break point" }  ,
                    {"P637","Break point" }  ,
                    {"P638","Break point" }  ,
                    {"P639","Break point" }  ,
                    {"P640","Break point" }  ,
                    {"P641","Break point" }   ,
                    {"P697","Number of break points set" }   ,
                    {"P645","Vapour compensation" }   ,
                    {"P696","Reset break Points" }   ,
                    {"P808","Display Fail safe mode" }   ,
                    {"P809","Fail safe timer" }  ,
                    {"P834","Low level mA" }   ,
                    {"P835","High level mA" }   ,
                    {"P840","4-20mA LOE mode" }   ,
                    {"P852","Temperature source" }   ,
                    {"P854","Fixed temperature" }   ,
                    {"P860","Sound velocity" }   ,
                    {"P870","Fill damping" }   ,
                    {"P871","Empty damping" }   ,
                    {"P881","Gate width" }   ,
                    {"P884","Solids peak percentage" } ,
                    {"P905","Height above echo profile" } ,
                    {"P906","Side clearance" }   ,
                    {"P926","Software revsion" }   ,
                    {"P927","Hardware revsion" }  ,
                    {"P931","Date" }  ,
                    {"P932","Time" }   ,
                    {"P950","LOE save mode" }   ,
                    {"P930","Default unit" } ,
                    {"P933","Date time format" }  ,
                    {"P951","Alarm low point" }  ,
                    {"P952","Alarm high point" }  ,
                    {"P953","Alarm mode" }  ,
                    {"P999","Checksum" }   
                     
                } ;

        /// <summary>
        /// Nine columns in the order of the header comment. Keys have no "P" and no padding above
        /// the two-digit form, for example "05" and "101". Every value is text, including exponent
        /// forms: "100E3" is 100,000, "10E6" is 10,000,000 (not 1E6), and "3.4E38" sits just under
        /// the float maximum, so all are parsed before use. Column 1 is always "RD" or "RD_WR".
        /// Column 2 is a unit code found in int_to_unit_type_string. For example, row "105" gives
        /// min 0, max 100, default "6.0", user "6.0", factory "0" and calibration "6.0" at [i,3]
        /// through [i,8].
        /// </summary>
        public static string[,] A_parameter_info =       
                {
                    // Parameter    Type    Data type    Limit min.   Limit max.   default value    user value    Factory  calibration
                    {"00","RD" ,"U_NO",  "0" , "511","138", "138" ,  "0" , "143"},
                    {"101","RD" ,"U_NO",  "1" , "4" ,"2" , "2" ,  "0" , "2"},
                    {"928","RD" ,"U_NO",  "0" , "1E8","1000", "0" , "0" ,  "1000"},
                    {"133","RD_WR" ,"U_NO",  "0" , "63" , "0" , "0" , "0" , "0"},
                    {"90","RD_WR" ,"U_NO",  "0" , "65535" , "0" , "0" , "0" , "0"},
                    {"92","RD_WR" ,"U_NO",  "0" , "65535" , "0" , "0" , "0" , "0"},
                    {"838","RD_WR" ,"U_NO",  "-1000" , "1000" , "0" , "0" , "0" , "0"},
                    {"839","RD_WR" ,"U_NO",  "-1000" , "1000", "0" , "0" , "0" , "0"},
                    {"104","RD_WR" ,"U_NO",  "0" , "5" , "1" , "1" , "0" , "1"},
                    {"102","RD_WR" ,"U_NO",  "1" , "2" ,"1" , "0", "0" , "0"},
                    {"105","RD_WR" ,"U_MU",  "0" , "100",  "6.0","6.0","0","6.0"},
                    {"106","RD_WR" ,"U_MU",  "0.01" , "100" ,  "5.7","5.7","0","5.7"},
                    {"107","RD_WR" ,"U_MU",  "0.1" , "100" ,  "0.3","0.3","0","0.3"},
                    {"108","RD_WR" ,"U_PC",  "0" , "100" ,  "20","20","0","20"},
                    {"851","RD_WR" ,"U_MU",  "0" , "999" ,  "0" , "0" , "0" , "0"},
                    {"940","RD_WR" ,"U_NO",  "0" , "1E6",  "0" , "0" , "0" , "0"},
                    {"941","RD" ,"U_DDMMYY",  "-1E38" , "3.4E38",  "0" , "0" , "0" , "0"},
                    {"942","RD" ,"U_TIME",  "-1E38" , "3.4E38", "0" , "0" , "0" , "0"},
                    {"943","RD" ,"U_MN",  "0" , "3.4E38" , "0" , "0" , "0" , "0"},
                    {"944","RD" ,"U_HR",  "0" , "3.4E38" , "0" , "0" , "0" , "0"},
                    {"100","RD_WR" ,"U_NO",  "1" , "4",  "2" , "0" , "0" , "0"},
                    {"921","RD_WR" ,"U_NO",  "0" , "1" , "0" , "0" , "0" , "0"},
                    {"922","RD_WR" ,"U_NO",  "0" , "999999" ,"1997",  "1997","0" , "0"},
                    {"05","RD_WR" ,"U_NO",  "0" , "1",  "1" , "1", "0" , "0"},
                    {"06","RD_WR" ,"U_NO",  "0" , "1",  "0" , "0" , "0" , "0"},
                    {"07","RD" ,"U_NO",  "0" , "65535" , "1" , "1" , "0" , "1"},
                    {"20","RD_WR" ,"U_NO",  "0" , "3", "0" , "0" , "0" , "0"},
                    {"21","RD_WR" ,"U_MU",  "0" , "1E5", "0" , "0" , "0" , "0"},
                    {"28","RD_WR" ,"U_NO",  "0" , "1" , "1" , "1" , "0" , "1"},
                    {"35","RD_WR" ,"U_NO",  "0" , "1" ,  "1" , "1" , "0" , "1"},
                    {"42","RD_WR" ,"U_NO",  "1" , "8" ,  "4" ,"4" ,  "0" , "0"},
                    {"43","RD_WR" ,"U_MU",  "0" , "1E5" , "5", "5" ,"0" , "0"},
                    {"44","RD_WR" ,"U_NO",  "0" , "100" ,  "3" ,"3" ,  "0" , "0"},
                    {"45","RD_WR" ,"U_NO",  "1" , "15" ,  "8" ,"8" , "0" , "0"},
                    {"47","RD_WR" ,"U_NO",  "0" , "99" ,  "10" ,"10" , "0" , "0"},
                    {"49","RD_WR" ,"U_PC",  "0" , "100" ,  "40" , "40" , "0" , "40"},
                    {"66","RD_WR" ,"U_PC",  "0" , "100" , "4" , "4" , "0" , "0"},
                    {"67","RD_WR" ,"U_NO",  "1" , "3" ,  "1" , "1" , "0" , "0"},
                    {"71","RD_WR" ,"U_NO",  "0" , "1" , "1" , "1" ,"0" , "0"},
                    {"85","RD_WR" ,"U_NO",  "0" , "100",  "0" , "0" , "0" , "0"},
                    {"86","RD_WR" ,"U_SE",  "0" , "50" ,  "1" ,"1" ,  "0" , "0"},
                    {"87","RD_WR" ,"U_MA",  "4" , "22" ,  "12" ,  "12", "0" , "0"},
                    {"88","RD_WR" ,"U_NO",  "0" , "1",  "0" , "0" , "0" , "0"},
                    {"93","RD_WR" ,"U_NO",  "0" , "65535","0" , "0" , "0" , "0"},
                    {"109","RD_WR" ,"U_MU",  "0" , "100.0" ,  "0.25", "0.25",  "0" , "0.25"},
                    {"110","RD_WR" ,"U_MV",  "0" , "1000" , "1000" , "1000" ,"0" , "1000"},
                    {"111","RD_WR" ,"U_MU",  "0" , "100.0" ,  "0.33", "0.33" , "0" , "0.33"},
                    {"112","RD_WR" ,"U_MV",  "0" , "1000" , "570",  "570" , "0" , "570"},
                    {"113","RD_WR" ,"U_MU",  "0" , "100.0", "0.68" , "0.68" , "0" , "0.68"},
                    {"114","RD_WR" ,"U_MV",  "0" , "1000" ,  "420",  "420" , "0" , "420"},
                    {"115","RD_WR" ,"U_MU",  "0" , "100.0" , "1.0" , "0" , "0" , "1.0"},
                    {"116","RD_WR" ,"U_MV",  "0" , "1000",  "340",  "340" , "0" , "340"},
                    {"117","RD_WR" ,"U_MU",  "0" , "100.0" ,  "1.5",  "1.5" , "0" , "1.5"},
                    {"118","RD_WR" ,"U_MV",  "0" , "1000" ,  "240",  "240" , "0" , "240"},
                    {"119","RD_WR" ,"U_MU",  "0" , "100.0" ,  "2.0",  "2.0" , "0" , "2.0"},
                    {"120","RD_WR" ,"U_MV",  "0" , "1000" ,  "180",  "180" , "0" , "180"},
                    {"121","RD_WR" ,"U_MU",  "0" , "100.0" ,  "2.5",  "2.5" , "0" , "2.5"},
                    {"122","RD_WR" ,"U_MV",  "0" , "1000" ,  "130",  "130" , "0" , "130"},
                    {"123","RD_WR" ,"U_MU",  "0" , "100.0" ,  "3.0",  "3.0" , "0" , "3.0"},
                    {"124","RD_WR" ,"U_MV",  "0" , "1000" , "100",  "100" , "0" , "100"},
                    {"125","RD_WR" ,"U_MU",  "0" , "100.0" , "4.0",  "4.0" , "0" , "4.0"},
                    {"126","RD_WR" ,"U_MV",  "0" , "1000" ,  "90",  "90" , "0" , "90"},
                    {"127","RD_WR" ,"U_MU",  "0" , "100.0" , "5.0",  "5.0" , "0" , "5.0"},
                    {"128","RD_WR" ,"U_MV",  "0" , "1000" ,  "90",  "90" , "0" , "90"},
                    {"129","RD_WR" ,"U_MU",  "0" , "100.0" ,"6.0", "6.0" ,"0" , "6.0"},
                    {"130","RD_WR" ,"U_MV",  "0" , "1000" , "80",  "80" , "0" , "80"},
                    {"131","RD_WR" ,"U_MU",  "0" , "100.0" ,  "7.2",  "7.2" , "0" , "7.2"},
                    {"132","RD_WR" ,"U_MV",  "0" , "1000" ,  "80",  "80" , "0" , "80"},
                    {"580","RD_WR" ,"U_TP",  "-50" , "100" ,  "20",  "20" , "0" , "20"},
                    {"581","RD_WR" ,"U_DDMMYY",  "1E-38" , "1E38", "0" , "0" , "0" , "0"},
                    {"582","RD_WR" ,"U_TIME",  "1E-38" , "1E38", "0" , "0" , "0" , "0"},
                    {"583","RD_WR" ,"U_TP","-50","100",  "20",  "20" , "0" , "0"},
                    {"584","RD_WR" ,"U_DDMMYY",  "1E-38" , "1E38","0" , "0" , "0" , "0"},
                    {"585","RD_WR" ,"U_TIME",  "1E-38" , "1E38", "0" , "0" , "0" , "0"},
                    {"586","RD_WR" ,"U_TP",  "1E-38" , "1E38" , "20" , "20" ,"0" , "0"},
                    {"605","RD_WR" ,"U_NO",  "0" , "8" , "0" , "0" , "0" , "0"},
                    
                    {"600","RD_WR" ,"U_NO","0" , "12" , "0" , "0" ,"0" , "0"},
                    {"601","RD_WR" ,"U_MU",  "0" , "100E3", "0" , "0" , "0" , "0"},
                    {"602","RD_WR" ,"U_MU",  "0" , "100E3" , "0" , "0" , "0" , "0"},
                    {"603","RD_WR" ,"U_MU",  "0" , "100E3", "0" , "0" , "0" , "0"},
                    {"606","RD_WR" ,"U_NO",  "-1E38" , "3.4E38", "1" , "0" , "0" , "0"},

                    
                    {"610","RD_WR" ,"U_MU",  "0" , "10E6",  "0" , "0" , "0" , "0"},
                    {"611","RD_WR" ,"U_VU",  "0" , "10E6",  "0" , "0" , "0" , "0"},
                    {"612","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"613","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"614","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"615","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"616","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"617","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"618","RD_WR" ,"U_MU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"619","RD_WR" ,"U_VU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"620","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"621","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"622","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"623","RD_WR" ,"U_VU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"624","RD_WR" ,"U_MU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"625","RD_WR" ,"U_VU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"626","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"627","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"628","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"629","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"630","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"631","RD_WR" ,"U_VU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"632","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"633","RD_WR" ,"U_VU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"634","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"635","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"636","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"637","RD_WR" ,"U_VU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"638","RD_WR" ,"U_MU",  "0" , "10E6" , "0" , "0" , "0" , "0"},
                    {"639","RD_WR" ,"U_VU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"640","RD_WR" ,"U_MU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},
                    {"641","RD_WR" ,"U_VU",  "0" , "10E6"  , "0" , "0" , "0" , "0"},

                    {"697","RD_WR" ,"U_NO",  "0" , "16",  "0" , "0" , "0" , "0"},
                   
                    {"604","RD" ,"U_MU",  "0" , "3.4E38" , "0" , "0" , "0" , "0"},
                    {"607","RD" ,"U_VU",  "0" , "3.4E38" , "0" , "0" , "0" , "0"},
                    {"645","RD_WR" ,"U_M_DEG_C",  "0" , "1E6","0.606",  "0.606" , "0" , "0.606"},
                    {"696","RD_WR" ,"U_NO",  "0" , "1" ,  "0" , "0" , "0" , "0"},
                    

                    {"808","RD_WR" ,"U_NO",  "1" , "3",   "1" , "0" , "0" , "0"},
                    {"809","RD_WR" ,"U_MN",  "0" , "1000", "2.0" ,"0" , "0" , "0"},
                    {"834","RD_WR" ,"U_MU",  "0" , "100" , "0" , "0" , "0" , "0"},
                    {"835","RD_WR" ,"U_MU",  "0" , "100", "5.7", "5.7" ,"0" , "5.7"},
                    {"840","RD_WR" ,"U_NO",  "0" , "4",  "1" , "1" , "0" , "1"},
                    {"852","RD_WR" ,"U_NO",  "1" , "3",  "1" , "0" , "0" , "0"},
                    {"854","RD_WR" ,"U_TP",  "-40" , "100",  "20",  "20" , "0" , "0"},
                    {"860","RD_WR" ,"U_MES",  "0" , "1E6",  "342.72",  "342.72","0" ,"342.72"},
                    {"870","RD_WR" ,"U_MU",  "0" , "100", "10.0",  "10.0" , "0" , "0"},
                    {"871","RD_WR" ,"U_MU",  "0" , "100", "10.0",  "10.0" , "0" , "0"},
                    {"881","RD_WR" ,"U_MU",  "0" , "100", "0.2", "0" , "0" , "0"},
                    {"884","RD_WR" ,"U_PC",  "0" , "100", "50",  "50" , "0" , "50"},
                    {"905","RD_WR" ,"U_MV",  "0" , "1000","80",  "80" , "0" , "80"},
                    {"906","RD_WR" ,"U_MU",  "0" , "999" , "0.06",  "0.06","0" , "0.06"},
                    {"926","RD_WR" ,"U_NO",  "0" , "1E6", "1.0", "0","0" , "1.0"},
                    {"927","RD_WR" ,"U_NO",  "0" , "1E6" , "0" , "0" , "0" , "0"},
                    {"931","RD_WR" ,"U_DDMMYY",  "0" , "999999","180711" , "0" , "0" , "0"},
                    {"932","RD_WR" ,"U_TIME",  "0" , "9999",  "1315",  "1315" , "0" , "0"},
                    {"950","RD_WR" ,"U_NO",  "0" , "2" ,  "2" , "2" , "0" , "0"},
                    {"930","RD_WR" ,"U_NO",  "0" , "1" ,  "0" , "0" , "0" , "0"},
                    {"933","RD_WR" ,"U_NO",  "1" , "3" , "0" , "1" , "0" , "1"},
                    {"951","RD_WR" ,"U_MU",  "-18" , "100" , "0","100" , "0" , "100"},
                    {"952","RD_WR" ,"U_MU",  "-18" , "100","0" ,"100" , "0" , "100"},
                    {"953","RD_WR" ,"U_NO",  "0" , "3" , "0" , "0" , "0" , "0"},
                    {"999","RD" ,"U_NO",  "-1E38" , "3.4E38" ,"0" , "0" ,"0" , "0"}
                } ;
        

          /// <summary>
          /// A unit code's position in this array is its number. For example, row "860" of the
          /// limits table carries "U_MES", found at index 11, and unit_type_string[11] is
          /// "Mtrs/Sec". Row "645" carries "U_M_DEG_C" at index 28, which maps to "Mtrs/°C". Both
          /// arrays have 30 entries. Inserting or removing a code in one without the other shifts
          /// every later mapping by one place.
          /// </summary>
          public static string[] int_to_unit_type_string =
                {
            "U_NO",
            "U_MU",
            "U_PC",
            "U_ME",
            "U_MM",
            "U_CM",
            "U_FT",
            "U_IN",
            "U_SE",
            "U_MN",
            "U_HR",
            "U_MES",
            "U_M3",
            "U_MA",
            "U_GA",
            "U_LI",
            "U_DB",
            "U_TP",
            "U_CY",
            "U_TIME",
            "U_DDMMYY",
            "U_MMDDYY",
            "U_YYMMDD",
            "U_VU",
            "U_FLO",
            "U_VEL",
            "U_FLO_OR_AREA",
            "U_MU_M",
            "U_M_DEG_C",
            "U_MV"
        } ;
          /// <summary>
          /// Parallel to int_to_unit_type_string, index for index, with 30 entries each. Index 0
          /// ("U_NO") maps to an empty string, so a unitless value gets no suffix. "U_MV" at index
          /// 29 maps to "Millivolts". The "°C" and "Mtrs/°C" entries contain a non-ASCII degree
          /// sign, so the source encoding and any output font must be able to carry it.
          /// </summary>
          public static string[] unit_type_string =
                {
            "",
            "MU",
            "%",
            "M",
            "mm",
            "Cm",
            "Ft",
            "ins",
            "Seconds",
            "Minutes",
            "Hours",
            "Mtrs/Sec",
            "MCU3",
            "mA",
            "Gallons",
            "Ltrs",
            "DB",
            "°C",
            "Cycles",
            "Time",
            "DDMMYY",
            "MMDDYY",
            "YYMMDD",
            "Volume",
            "Flow",
            "Velocity",
            "Flow or area",
            "Units/Min",
            "Mtrs/°C",
            "Millivolts"
        };
         
  }
}

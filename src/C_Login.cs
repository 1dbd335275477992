/*
 * Manages the settings file, licence files and login state behind the main form. Load_DD_settings
 * loads settings.xml into the shared B_conf_file, sets the language flags, language texts and
 * serial port, and when the file's version matches the built-in one it reloads the last licence
 * through Load_Licence. Load_Licence decrypts a licence file field by field into the staging
 * (_buff) fields and accepts it only if an MD5 digest over the decrypted texts matches the stored
 * one. Warning_For_Old_Licence and Login_New_User_Acount then copy the staging values into the
 * live fields, and Change_UID and After_Correct_Login set the access level and the controls.
 * Save_Licence writes the live fields back in the same layout, while Check_hash_code and
 * Save_New_Hash_Code keep code.bin matched to the serialized settings document.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;

namespace Browser
{
    /// <summary>
    /// Every method that shows a message, builds a path or changes controls goes through the
    /// Main_form given to the constructor. Its language, file, GUI and serial port helpers must
    /// therefore be set before Load_DD_settings or Load_Licence runs.
    /// </summary>
    public class C_Login
    {
        /// <summary>
        /// Set once by the constructor and never replaced; all message texts, data and application
        /// paths and controls are reached through it.
        /// </summary>
        private Main_form main_form;

        // PROMENNE
        public USER_ID UID;
        /// <summary>
        /// Set only by Change_UID. USER is the first member, so a UID that was never set reads as
        /// USER. After_Correct_Login treats every value except ADMIN, NONE included, the same way.
        /// </summary>
        public enum USER_ID
        {
            USER, MAINTENANCE, PRODUCE, SERVICE, ADMIN, NONE
        }

        /// <summary>
        /// Staging copies that Load_Licence fills while it reads a file, before the digest is
        /// checked. They become the live values only when Login_New_User_Acount copies them, so a
        /// licence that fails its checks leaves the live fields of the current login unchanged.
        /// </summary>
        private string licence_path_buff;
        private string licence_name_buff;
        private string licence_surname_buff;
        private string licence_company_buff;
        /// <summary>
        /// Has 100 slots. Load_Licence fills it by the count read from the file, so a count above
        /// 100 throws and ends in that method's catch.
        /// </summary>
        private string[] licence_application_buff = new string[100];
        private int licence_count_application_buff;
        private int licence_protection_buff;
        private string licence_password_buff;
        private string licence_hash_buff;
        private string licence_date_buff;
        private string licence_identification_buff;
        private string licence_ending_date_buff;
        private string user_id_for_signature_buff;

        /// <summary>
        /// Live values of the logged-in licence. Save_Licence serializes these fields, not the
        /// buffers, and Check_Old_Password compares against licence_password.
        /// </summary>
        private string licence_path;
        private string licence_name;
        private string licence_surname;
        private string licence_company;
        private string[] licence_application = new string[100];
        private int licence_count_application;
        private int licence_protection;
        private string licence_password;
        private string licence_hash;
        private string licence_date;
        private string licence_identification;
        private string licence_ending_date;
        private string user_id_for_signature;
        /// <summary>
        /// Display text of the current level, taken from the language texts by Change_UID.
        /// </summary>
        private string user_authorization;

        /// <summary>
        /// Plain accessors to the staging values. Setting them does not change the live fields that
        /// Save_Licence writes or that the login uses.
        /// </summary>
        public string Licence_name_buff
        {
            get { return licence_name_buff; }
            set { licence_name_buff = value; }
        }
        public string Licence_surname_buff
        {
            get { return licence_surname_buff; }
            set { licence_surname_buff = value; }
        }
        public string Licence_company_buff
        {
            get { return licence_company_buff; }
            set { licence_company_buff = value; }
        }
        public int Licence_protection_buff
        {
            get { return licence_protection_buff; }
            set { licence_protection_buff = value; }
        }
        public string Licence_password_buff
        {
            get { return licence_password_buff; }
            set { licence_password_buff = value; }
        }
        public string Licence_ending_date_buff
        {
            get { return licence_ending_date_buff; }
            set { licence_ending_date_buff = value; }
        }

        /// <summary>
        /// Plain accessors to the live values. Save_Licence writes whatever they hold, so setting
        /// them here changes the next saved file.
        /// </summary>
        public string Licence_path
        {
            get { return licence_path; }
            set { licence_path = value; }
        }
        public string Licence_name
        {
            get { return licence_name; }
            set { licence_name = value; }
        }
        public string Licence_surname
        {
            get { return licence_surname; }
            set { licence_surname = value; }
        }
        public string Licence_company
        {
            get { return licence_company; }
            set { licence_company = value; }
        }
        public string Licence_password
        {
            get { return licence_password; }
            set { licence_password = value; }
        }
        public string Licence_ending_date
        {
            get { return licence_ending_date; }
            set { licence_ending_date = value; }
        }
        public string User_authorization
        {
            get { return user_authorization; }
            set { user_authorization = value; }
        }

        public bool correct_loaded_licence;          //Promenna urcuje zda se vybrana licence nachazi na disku a je platna
        /// <summary>
        /// Load_Licence clears the field when it starts and never sets it true. Only
        /// Load_DD_settings sets it true, after it reloads the last licence.
        /// </summary>
        public bool Correct_loaded_licence
        {
            get { return correct_loaded_licence; }
            set { correct_loaded_licence = value; }
        }
        private bool correct_login;                  //Promenna ktera urcuje zda je uzivatel prihlasen
        /// <summary>
        /// Nothing in this class sets the field except through this accessor.
        /// </summary>
        public bool Correct_login
        {
            get { return correct_login; }
            set { correct_login = value; }
        }
        private int expiration_date = 90;                                   //Promenna urcuje pocet dnu pred vyprsenim platnosti licence, kdy se zacne zobrazovat hlaska ze je licence stara
        /// <summary>
        /// Read from Number_of_language. Load_DD_settings uses it as the upper bound when it looks
        /// up Language_1 through Language_N.
        /// </summary>
        private int count_language;                                         //Promenna urcujici pocet dostupnych jazyku
        private string current_language;                                    //Promenna urcujici pouzity jazyk
        /// <summary>
        /// Load_DD_settings resets all five flags to false before reading the list, so only
        /// languages named in the current settings file end up true.
        /// </summary>
        private bool available_czech;
        private bool available_english;
        private bool available_polish;
        private bool available_german;
        private bool available_hungarian;
        /// <summary>
        /// Read from Last_licence_file. Load_Licence rewrites that node after a successful load
        /// when it is asked to save the path.
        /// </summary>
        private string last_licence_path;
        /// <summary>
        /// Version text read from the settings file and compared with settings_version.
        /// </summary>
        private string version_settings_file;
        private string settings_version;
        private string working_folder;

        public string Last_licence_path
        {
            get { return last_licence_path; }
            set { last_licence_path = value; }
        }
        public string Working_folder
        {
            get { return working_folder; }
            set { working_folder = value; }
        }
        public bool Available_czech
        {
            get { return available_czech; }
            set { available_czech = value; }
        }
        public bool Available_english
        {
            get { return available_english; }
            set { available_english = value; }
        }
        public bool Available_polish
        {
            get { return available_polish; }
            set { available_polish = value; }
        }
        public bool Available_german
        {
            get { return available_german; }
            set { available_german = value; }
        }
        public bool Available_hungarian
        {
            get { return available_hungarian; }
            set { available_hungarian = value; }
        }
        public string Version_settings_file
        {
            get { return version_settings_file; }
            set { version_settings_file = value; }
        }

        /// <summary>
        /// B_conf_node is scratch space that every lookup overwrites. Each Load_XML_File call
        /// replaces B_conf_file, so Load_Licence, Check_hash_code and Save_New_Hash_Code all work
        /// on whichever document was loaded last.
        /// </summary>
        public XmlNode B_conf_node;                 // Public - Uzel v konfiguracnim souboru pro bootstrap (dulezite nastaveni). Uzly se nastavuji postupne
        public XmlDocument B_conf_file;             // Public - Konfiguracni soubor pro bootstrap. Obsahuje informace o programu (verze, licence, naposledy zpracovávaný soubor)

        //KONSTRUKTOR
        public C_Login(Main_form main_form)
        {
            // Only stores the form and fixes the expected settings version; nothing is read from
            // disk until Load_DD_settings runs.
            this.main_form = main_form;

            //Natvrdo se nastavuje nejnovejsi verze souboru s nastavenim
            settings_version = "v-1.01";
        }

        //                                                   OSTATNI METODY
        //------------------------------------------------------------------------------//
        public bool Load_XML_File(string xml_file_path)
        {
            // The message texts are read from the language object when the call starts, so they
            // are in whichever language it holds at that moment.
            string text_title_message = main_form.C_Language_Mainform.text_title_4;
            string text_error_1 = main_form.C_Language_Mainform.text_error_report_4;
            string text_error_2 = main_form.C_Language_Mainform.text_error_report_5;
            string text_error_3 = main_form.C_Language_Mainform.text_error_report_6;
            string text_error_4 = main_form.C_Language_Mainform.text_error_report_7;
            string text_error_5 = main_form.C_Language_Mainform.text_error_report_8;
            string text_error_6 = main_form.C_Language_Mainform.text_error_report_9;
            string text_error_7 = main_form.C_Language_Mainform.text_error_report_10;
                       
            // On success the parsed document stays in B_conf_file for the caller to query. On any
            // failure a message is shown, false is returned, and B_conf_file is left as the empty
            // document created just before Load.
            try
            {
                //Natahneni souboru ze zadane cesty do XML file
                B_conf_file = new XmlDocument();
                B_conf_file.Load(xml_file_path);
                return true;
            }
            //Nejdrive musi byt filtrovane vyjimky ktere jsou potomkem jine vyjimky - ArgumentException je potomek a musi byt pred ni
            catch (ArgumentException)
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_1, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_2, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (NotSupportedException)
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_3, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_4, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (FileNotFoundException)
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_5, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (IOException)
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_6, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // their handlers must stay above this one to keep their own texts.
                return false;
            }
            catch
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_7, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Any other exception ends here with the generic text, including XmlException for
                // malformed content.
                return false;
            }
        }
       
        /// <summary>
        /// Returns false on a load failure, a language file that did not load, a version mismatch
        /// or any exception. A missing node makes SelectSingleNode return null, and the next
        /// InnerText throws into the catch. The method still returns true when the last licence is
        /// absent or fails to load; correct_loaded_licence carries that outcome instead.
        /// </summary>
        public bool Load_DD_settings()
        {
            int i;

            try
            {
                //Kontrola verze souboru s nastavenim a jeho pripadna aktualizace
                B_conf_file = new XmlDocument();
                // The first load only reads Version. When it differs from settings_version,
                // Check_Data_Files(true) is called, and the file is then loaded again so that
                // everything below reads it from disk after that call.
                if (Load_XML_File(main_form.C_Files_Mainform.Data_path + "\\settings.xml"))
                {
                    B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Version");
                
                    if (String.Compare(B_conf_node.InnerText, settings_version) != 0)
                    {
                        main_form.C_Files_Mainform.Check_Data_Files(true);
                    }
                }

                //Ziskani nastaveni zakladnich parametru
                if (Load_XML_File(main_form.C_Files_Mainform.Data_path + "\\settings.xml"))
                {
                    //Ziskani poctu jazyku
                    B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Available_language/Number_of_language");
                    // Convert.ToInt32 throws on non-numeric text, which ends in the catch with
                    // text_error_report_12. A count of 0 skips the loop and leaves all five flags
                    // false.
                    count_language = Convert.ToInt32(B_conf_node.InnerText);

                    //Zjisteni dostupnych jazyku
                    available_czech = false;
                    available_english = false;
                    available_polish = false;
                    available_german = false;
                    available_hungarian = false;
                    for (i = 1; i <= count_language; i++)
                    {
                        // Example: Number_of_language 2, Language_1 "english" and Language_2
                        // "german" set available_english and available_german only. An unknown
                        // name is ignored, and a missing Language_N node throws into the catch.
                        B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Available_language/Language_" + Convert.ToString(i));
                        switch (B_conf_node.InnerText)
                        {
                            case "czech":
                                available_czech = true;
                                break;
                            case "english":
                                available_english = true;
                                break;
                            case "polish":
                                available_polish = true;
                                break;
                            case "german":
                                available_german = true;
                                break;
                            case "hungarian":
                                available_hungarian = true;
                                break;
                            default:
                                break;
                        }
                    }

                    //Ziskani a nastaveni vybraneho jazyka
                    B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Available_language/Selected_language");
                    // Only the selected language's resource file is loaded. An unknown name loads
                    // nothing, and the method continues with the texts the language object already
                    // holds.
                    current_language = B_conf_node.InnerText;
                    switch (current_language)
                    {
                        case "czech":
                            if (!main_form.C_Language_Mainform.Load_Language(main_form.C_Files_Mainform.Application_path + "\\Language_files\\cz_lang.resx"))
                            {
                                // This message is fixed English text and is not taken from the
                                // language object.
                                MessageBox.Show("Selected language wasn't loaded!", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            break;
                        case "english":
                            if (!main_form.C_Language_Mainform.Load_Language(main_form.C_Files_Mainform.Application_path + "\\language_files\\en_lang.resx"))
                            {
                                MessageBox.Show("Selected language wasn't loaded!", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            break;
                        case "polish":
                            if (!main_form.C_Language_Mainform.Load_Language(main_form.C_Files_Mainform.Application_path + "\\language_files\\pl_lang.resx"))
                            {
                                MessageBox.Show("Selected language wasn't loaded!", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            break;
                        case "german":
                            if (!main_form.C_Language_Mainform.Load_Language(main_form.C_Files_Mainform.Application_path + "\\language_files\\ger_lang.resx"))
                            {
                                MessageBox.Show("Selected language wasn't loaded!", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            break;
                        case "hungarian":
                            if (!main_form.C_Language_Mainform.Load_Language(main_form.C_Files_Mainform.Application_path + "\\language_files\\hun_lang.resx"))
                            {
                                MessageBox.Show("Selected language wasn't loaded!", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            break;
                        default:
                            break;
                    }

                    //Zobrazeni jazyka v GUI
                    main_form.C_GUI_Mainform.Update_available_language();

                    //Ziskani verze souboru s nastavenim
                    B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Version");
                    // The version is read again from the reloaded file. If it still differs after
                    // Check_Data_Files may have run, the method fails below without loading a
                    // licence.
                    version_settings_file = B_conf_node.InnerText;

                    //Ziskani komunikacniho portu
                    B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Selected_COM");
                    // The port name is handed to the serial port helper as text; it is not checked
                    // here.
                    main_form.C_SerialPort_Mainform.Selected_COM_port = B_conf_node.InnerText;

                    //Pokud se verze souboru shoduje s nejnovejsi verzi, pak pokracuje nactenim licence
                    if (String.Compare(version_settings_file, settings_version) == 0)
                    {
                        //Ziskani cesty k posledni pouzite licenci
                        B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Last_licence_file");
                        // If the stored path no longer exists, no licence is loaded and
                        // correct_loaded_licence keeps its current value. The identifier passed to
                        // Load_Licence must equal the one Save_Licence encrypts, or every file is
                        // rejected.
                        last_licence_path = B_conf_node.InnerText;
                       
                        //Nastaveni nove cesty jako posledni licence pouzite (pred odstartovanim aplikace)
                        if (File.Exists(last_licence_path))
                        {
                            //Nactena licence se automaticky znovu uklada, aby se tak zabranilo prestavovani nastaveni pri kopirovani spustitelneho souboru pruzkumniku z jineho rozhrani
                            if (Load_Licence(last_licence_path, "CALDANIA_licence_file_VZ_browser", true))
                            {
                                correct_loaded_licence = true;
                            }
                            else
                            {
                                correct_loaded_licence = false;
                            }
                        }
                    }
                    else
                    {
                        //Verze souboru nastaveni se nerovna nejnovejsi verzi
                        MessageBox.Show(main_form.C_Language_Mainform.text_error_report_11, main_form.C_Language_Mainform.text_title_4, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    // Load_XML_File has already shown its own message for this failure.
                    return false;
                }
            }
            catch
            {
                // Null nodes, non-numeric counts and exceptions from the called helpers all end
                // here with one generic message.
                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_12, main_form.C_Language_Mainform.text_title_4, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }
    
        /// <summary>
        /// Returns true only when the file exists, has the .azdlic extension and is under 99999
        /// bytes, its first decrypted field equals licence_identificator, and the digest of all
        /// fields matches the stored one. Every failure closes the reader if it was opened, resets
        /// the window title, shows a message specific to that step and returns false. Success fills
        /// only the _buff fields.
        /// </summary>
        public bool Load_Licence(string select_licence_path, string licence_identificator, bool save_last_path_to_file)
        {
            int readed_lenght_info, i;
            string hash_fail_code_test = "";        //Vypocteny MD5 hash
            string hash_fail_code_item = "";        //Kod sestavy polozek licence pro sestaveni hash - nedotyka se hash licenci

            byte[] ciphered_license_data;
            // prime_iv holds 8 fixed bytes from iv1 followed by the 8 bytes read from the file.
            // iv1 is never stored in the file, so this method and Save_Licence must build it the
            // same way.
            byte[] prime_iv = new byte[16];
            byte[] iv1 = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };    //Nemeni se ze soucasnych licenci
            byte[] iv2, key;

            //Inicializace priznaku nactene licence
            correct_loaded_licence = false;

            //Pokud je licence platna budou nasledne hodnoty ulozeny do finalnich promennych
            licence_path_buff = select_licence_path;

            //Licence file reader                 
            BinaryReader header_file = null;

            // Reads this layout: 8 bytes iv2, then 16 bytes key. Each field follows as an Int32
            // length (little-endian, as BinaryReader reads it) and that many cipher bytes, in this
            // order: identifier, name, surname, company, application count, that many application
            // names, protection, password, creation date, ending date, signature id. The digest
            // comes last as a length-prefixed string. Save_Licence writes exactly this order.
            try
            {
                //Kontrola existence zadaneho souboru
                if (File.Exists(licence_path_buff))
                {
                    //Kontrola extenze zadaneho souboru
                    if (Path.GetExtension(licence_path_buff) == ".azdlic")
                    {
                        //Otevreni souboru s licenci
                        header_file = new BinaryReader(File.Open(licence_path_buff, FileMode.Open));

                        //Zjisteni velikosti souboru
                        readed_lenght_info = Convert.ToInt32(header_file.BaseStream.Length);

                        //Kontrola velikosti souboru
                        if (readed_lenght_info < 99999)
                        {
                            //Ziskani salt hodnot
                            iv2 = header_file.ReadBytes(8);         //   Read salt1 section      
                            // Both 16-byte arrays go to the AES helpers in the same argument order
                            // that Save_Licence uses. Changing the order in only one of the two
                            // methods would stop existing files from decrypting.
                            key = header_file.ReadBytes(16);        //   Read salt2 section
                            
                            //Plna sestava IV pole
                            Array.Copy(iv1, 0, prime_iv, 0, 8);
                            Array.Copy(iv2, 0, prime_iv, 8, 8);

                            readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                            ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_identification
                            // Decrypted bytes are read as UTF-16 little-endian, which matches
                            // Save_Licence copying each string's chars straight into bytes. This
                            // field is compared before any other field is read, so a file with the
                            // wrong identifier stops here.
                            licence_identification_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));      //Dekripce je jednorazove pouze pro Identification licenci

                            //Test identifikace licence / pristupoveho opravneni
                            if (String.Compare(licence_identification_buff, licence_identificator) == 0)
                            {
                                // The plain texts are joined in file order with no separators. The
                                // final digest comparison depends on exactly this order, which
                                // Save_Licence repeats.
                                hash_fail_code_item += licence_identification_buff;

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_name
                                licence_name_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                hash_fail_code_item += licence_name_buff;

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_surname
                                licence_surname_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                hash_fail_code_item += licence_surname_buff;

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_company
                                licence_company_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                hash_fail_code_item += licence_company_buff;

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_count_application
                                // The count arrives as decimal text. Non-numeric text throws
                                // FormatException, which the catch reports with
                                // text_error_report_19.
                                licence_count_application_buff = Convert.ToInt32(Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key)));
                                hash_fail_code_item += licence_count_application_buff.ToString();

                                for (i = 0; i < licence_count_application_buff; i++)
                                {
                                    readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                    ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_application
                                    // Slots beyond the count keep whatever an earlier load left in
                                    // licence_application_buff.
                                    licence_application_buff[i] = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                    hash_fail_code_item += licence_application_buff[i];
                                }

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered licence_protection
                                // The digest uses the int's ToString form, which is the same text
                                // Save_Licence encrypted and hashed with Convert.ToString.
                                licence_protection_buff = Convert.ToInt32(Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key)));
                                hash_fail_code_item += licence_protection_buff.ToString();

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_password
                                licence_password_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                hash_fail_code_item += licence_password_buff;

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_date
                                licence_date_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                hash_fail_code_item += licence_date_buff;

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered license_ending_date
                                // The ending date stays as text here; Warning_For_Old_Licence
                                // parses it later.
                                licence_ending_date_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                hash_fail_code_item += licence_ending_date_buff;

                                readed_lenght_info = header_file.ReadInt32();   //Delka nasledujiciho dat v litlle endian form
                                ciphered_license_data = header_file.ReadBytes(readed_lenght_info);     //   Read ciphered user_id_for_signature
                                user_id_for_signature_buff = Encoding.Unicode.GetString(AES_Decrypt_1_Byte_To_Byte(ciphered_license_data, prime_iv, key));
                                hash_fail_code_item += user_id_for_signature_buff;

                                // The digest is stored without encryption. ReadString reads the
                                // length-prefixed string written by BinaryWriter.Write(string) in
                                // Save_Licence.
                                licence_hash_buff = header_file.ReadString();
                                
                                //Sestaveni MD5 hashe pro porovnani
                                hash_fail_code_test = Hash_String(hash_fail_code_item);

                                //Pokud je parametr save_last_path_to_file true, dojde k ulozeni cest k licenci pro bootstrap (pro rychle nastaveni licence pro dalsi start programu)
                                if (String.Compare(hash_fail_code_test, licence_hash_buff) == 0)
                                {
                                    // The path is stored only after the digest matches, and
                                    // code.bin is rewritten straight after so Check_hash_code
                                    // keeps agreeing with the changed settings. B_conf_file must
                                    // already hold the settings document; otherwise the node
                                    // lookup fails and the catch reports the error.
                                    if (save_last_path_to_file)
                                    {
                                        //Zmena nastaveni v souboru s nastavenim
                                        B_conf_node = B_conf_file.SelectSingleNode("B_settings_file/Last_licence_file");
                                        B_conf_node.InnerText = licence_path_buff;
                                        B_conf_file.Save(main_form.C_Files_Mainform.Data_path + "\\settings.xml");

                                        //Ulozi novy hash code zahashovaneho souboru s nastavenim
                                        main_form.C_Login_Mainform.Save_New_Hash_Code();
                                    }

                                    if (header_file != null)
                                    {
                                        header_file.Close();
                                    }

                                    // Success logs no one in; the values stay in the buffers until
                                    // Login_New_User_Acount copies them.
                                    return true;
                                }
                                else
                                {
                                    if (header_file != null)
                                    {
                                        header_file.Close();
                                    }

                                    // Each failure path resets the window title before its
                                    // message, which removes any user name that
                                    // After_Correct_Login put there.
                                    main_form.Text = "Průzkumník VZ";
                                    // Reached when the recomputed digest differs from the stored
                                    // one, for example after any field in the file was changed.
                                    MessageBox.Show(main_form.C_Language_Mainform.text_error_report_14, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                            else
                            {
                                if (header_file != null)
                                {
                                    header_file.Close();
                                }

                                main_form.Text = "Průzkumník VZ";
                                // Reached when the first decrypted field is not
                                // licence_identificator.
                                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_15, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                        else
                        {
                            if (header_file != null)
                            {
                                header_file.Close();
                            }

                            main_form.Text = "Průzkumník VZ";
                            // Reached when the file is 99999 bytes or larger.
                            MessageBox.Show(main_form.C_Language_Mainform.text_error_report_16, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        
                        main_form.Text = "Průzkumník VZ";
                        // Reached for any other extension. The comparison is case-sensitive, so an
                        // upper-case extension is also rejected.
                        MessageBox.Show(main_form.C_Language_Mainform.text_error_report_17, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {                    
                    main_form.Text = "Průzkumník VZ";
                    // Reached when the path does not exist; no reader has been opened, so nothing
                    // needs closing.
                    MessageBox.Show(main_form.C_Language_Mainform.text_error_report_18, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {           
                // Catches reads past the end of a short file, non-numeric counts, more than 100
                // applications and failures while saving settings, and closes the reader if it was
                // opened.
                if (header_file != null)
                {
                    header_file.Close();
                }

                main_form.Text = "Průzkumník VZ";
                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_19, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Compares the given ending date with today in whole days. A negative difference shows an
        /// error and returns false without logging in. Otherwise the method logs in through
        /// Login_New_User_Acount and returns true, and first shows a notice with the date when at
        /// most expiration_date days remain.
        /// </summary>
        public bool Warning_For_Old_Licence(string licence_date)
        {
            // Today is turned into text without the time and parsed back, so both values sit at
            // midnight and Days counts whole days. Both strings are parsed by Convert.ToDateTime
            // under the current culture.
            string setting_date = DateTime.Now.ToString("d/M/yyyy");
            string licence_time = licence_date;
        
            TimeSpan difference = Convert.ToDateTime(licence_time) - Convert.ToDateTime(setting_date);
            int day_to_expiration =  difference.Days;

            // Example with expiration_date 90: 95 days left skips the notice, 90 or 0 days left
            // shows it (90 < 91), and -1 day fails.
            if (day_to_expiration < 0)
            {
                //Oznameni o chybe      
                MessageBox.Show(main_form.C_Language_Mainform.text_report_6, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (day_to_expiration < expiration_date + 1)
            {
                //Oznameni o chybe      
                MessageBox.Show(main_form.C_Language_Mainform.text_report_7 + licence_time, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                //Pokud je vypr <= 90 pak se i pres varovani spousti aplikace
                Login_New_User_Acount();

                return true;
            }
            else
            {  
                // Reached when more than expiration_date days remain; the login goes ahead with no
                // notice.
                Login_New_User_Acount();
                return true;
            }
        }

        /// <summary>
        /// Makes the licence from the last Load_Licence the live one: it clears the live fields,
        /// copies every buffer over and clears the report text box. The buffers are copied in
        /// whatever state they are in, so callers should reach this only after Load_Licence
        /// returned true.
        /// </summary>
        public void Login_New_User_Acount()
        {
            //Ulozeni polozek licence pro pozdejsi porovnani a zmenu hesla
            //Pouziti clear items pro smazani pripadnych predchozich hodnot
            Clear_Licence_Items();

            licence_path = licence_path_buff;
            licence_name = licence_name_buff;
            licence_surname = licence_surname_buff;
            licence_company = licence_company_buff;
            licence_count_application = licence_count_application_buff;
            // Copies application slots 0 to 98; the count copied above shows how many of them are
            // in use.
            for (int i = 0; i < 99; i++)
            {
                licence_application[i] = licence_application_buff[i];
            }
            licence_protection = licence_protection_buff;
            licence_password = licence_password_buff;
            licence_hash = licence_hash_buff;
            licence_date = licence_date_buff;
            licence_ending_date = licence_ending_date_buff;
            user_id_for_signature = user_id_for_signature_buff;
            licence_identification = licence_identification_buff;

            //Vymazani pripadne hlasky v report logu
            main_form.C_GUI_Mainform.Write_Report_To_TextBox("");
        }

        /// <summary>
        /// Resets the live fields to empty text and zero, blanking application slots 0 to 8; the
        /// staging buffers are not touched.
        /// </summary>
        public void Clear_Licence_Items()
        {
            licence_path = "";
            licence_name = "";
            licence_surname = "";
            licence_company = "";
            licence_count_application = 0;
            for (int i = 0; i < 9; i++)
            {
                licence_application[i] = "";
            }
            licence_protection = 0;
            licence_password = "";
            licence_hash = "";
            licence_date = "";
            licence_ending_date = "";
            user_id_for_signature = "";
            licence_identification = "";   
        }

        //Metoda nastavi autentizaci a GUI na zaklade vyberu autorizace
        public bool Change_UID(int change_state)
        {
            switch (change_state)
            {
                case 0: //USER
                    UID = USER_ID.USER;
                    main_form.C_GUI_Mainform.Write_To_Status_Line(1, main_form.C_Language_Mainform.text_status_1 + main_form.C_Language_Mainform.text_authorization_0);
                    main_form.C_GUI_Mainform.Visibility_Panel_Text_Info(true);
                    user_authorization = main_form.C_Language_Mainform.text_user_1;
                    //Zobrazi se prvni trida overivatele
                    main_form.tabControl_browser.SelectedTab = main_form.tabControl_browser.TabPages[0];
                    return true;
                case 1: //MAINTENANCE
                    UID = USER_ID.MAINTENANCE;
                    main_form.C_GUI_Mainform.Write_To_Status_Line(1, main_form.C_Language_Mainform.text_status_1 + main_form.C_Language_Mainform.text_authorization_1);
                    main_form.C_GUI_Mainform.Visibility_Panel_Text_Info(false);
                    user_authorization = main_form.C_Language_Mainform.text_user_2;
                    //Zobrazi se prvni trida overivatele
                    main_form.tabControl_browser.SelectedTab = main_form.tabControl_browser.TabPages[0];
                    return true;
                case 2: //PRODUCE
                    UID = USER_ID.PRODUCE;
                    main_form.C_GUI_Mainform.Write_To_Status_Line(1, main_form.C_Language_Mainform.text_status_1 + main_form.C_Language_Mainform.text_authorization_2);
                    main_form.C_GUI_Mainform.Visibility_Panel_Text_Info(false);
                    user_authorization = main_form.C_Language_Mainform.text_user_3;
                    //Zobrazi se prvni trida overivatele
                    main_form.tabControl_browser.SelectedTab = main_form.tabControl_browser.TabPages[0];
                    return true;
                case 3: //SERVICE
                    UID = USER_ID.SERVICE;
                    main_form.C_GUI_Mainform.Write_To_Status_Line(1, main_form.C_Language_Mainform.text_status_1 + main_form.C_Language_Mainform.text_authorization_3);
                    main_form.C_GUI_Mainform.Visibility_Panel_Text_Info(false);
                    user_authorization = main_form.C_Language_Mainform.text_user_4;
                    //Zobrazi se prvni trida overivatele
                    main_form.tabControl_browser.SelectedTab = main_form.tabControl_browser.TabPages[0];
                    return true;
                // Only this exact value selects ADMIN.
                case 43211234: //ADMIN
                    UID = USER_ID.ADMIN;
                    main_form.C_GUI_Mainform.Write_To_Status_Line(1, main_form.C_Language_Mainform.text_status_1 + main_form.C_Language_Mainform.text_authorization_4);
                    main_form.C_GUI_Mainform.Visibility_Panel_Text_Info(true);
                    user_authorization = main_form.C_Language_Mainform.text_user_5;
                    //Zobrazi se GUI tab
                    main_form.tabControl_browser.SelectedTab = main_form.tabControl_browser.TabPages[1];
                    return true;
                default: //Pokud zadne pravo nebylo detekovano
                    return true;
            }
        }

        /// <summary>
        /// Applies the logged-in state to the main form. It uses the live licence fields, so the
        /// name shown comes from the last Login_New_User_Acount, and it branches on the UID set by
        /// Change_UID. ADMIN gets the admin menu items, admin buttons, info panel, channel text
        /// boxes and terminal panel; every other level gets the user buttons, guide tree, user grid
        /// and user connect button instead.
        /// </summary>
        public void After_Correct_Login()
        {
            //Log in message
            main_form.C_GUI_Mainform.Write_Report_To_TextBox("Welcome - " + licence_name + " " + licence_surname);
            main_form.C_GUI_Mainform.Write_Report_To_TextBox(" ");

            //Zmneni nazvu hlavniho okna
            main_form.Text = "Průzkumník VZ " + licence_name + " " + licence_surname + " - " + licence_company;

            //Zmena sipky na statusove radce
            main_form.C_GUI_Mainform.Write_To_Status_Line(2, main_form.C_Language_Mainform.text_status_state + " " + main_form.C_Language_Mainform.text_report_17);

            //Zpristupneni karty overitele
            main_form.tabControl_browser.Enabled = true;

            //Per user visibility
            if (UID == USER_ID.ADMIN)
            {
                // Menu items 2_2, 2_3, 3_1 and 3_4 through 4_2 are enabled in both branches; only
                // 3_2 and 3_3 differ by level.
                main_form.menu_2_2.Enabled = true;
                main_form.menu_2_3.Enabled = true;
                main_form.menu_3_1.Enabled = true;

                //V nabidce soubor se objevi dalsi prvky
                main_form.menu_3_2.Enabled = true;
                main_form.menu_3_2.Visible = true;
                main_form.menu_3_3.Enabled = true;
                main_form.menu_3_3.Visible = true;

                main_form.menu_3_4.Enabled = true;
                main_form.menu_3_5.Enabled = true;
                main_form.menu_4_1.Enabled = true;
                main_form.menu_4_2.Enabled = true;

                main_form.panel_admin_button.Enabled = true;
                main_form.panel_admin_button.Visible = true;
                main_form.panel_user_button.Visible = false;
                main_form.panel_user_button.Enabled = false;

                //Zpristupneni textoveho pole pouze pro admina
                main_form.panel_info.Visible = true;
                main_form.Text_Box_Info.Visible = true;

                //Zpristupneni golem rozhrani
                main_form.TextBox_CH2.Enabled = true;
                main_form.TextBox_CH3.Enabled = true;
                main_form.TextBox_CH4.Enabled = true;
                main_form.TextBox_CH7.Enabled = true;
                main_form.TextBox_CH2.Visible = true;
                main_form.TextBox_CH3.Visible = true;
                main_form.TextBox_CH4.Visible = true;
                main_form.TextBox_CH7.Visible = true;

                main_form.label_without_authorization_browser.Visible = false;
                main_form.label_admin_gui.Visible = true;

                main_form.label_CH2.Visible = true;
                main_form.label_CH3.Visible = true;
                main_form.label_CH4.Visible = true;
                main_form.label_CH7.Visible = true;

                // The guide tree and user grid are hidden and disabled for ADMIN, and the other
                // branch shows them.
                main_form.tabControl_browser.Enabled = true;
                main_form.treeView_guide.Visible = false;
                main_form.dataGridView_Users_GUI.Visible = false;
                main_form.treeView_guide.Enabled = false;
                main_form.dataGridView_Users_GUI.Enabled = false;

                main_form.panel_Terminal.Visible = true;
                main_form.panel_Terminal.Enabled = true;
                main_form.button_connect.Enabled = true;

                // ADMIN connects with button_connect on the terminal panel, so the user connect
                // button and its label are hidden.
                main_form.button_users_connect.Visible = false;
                main_form.label_users_connect.Visible = false;
            }
            else
            {
                //V nabidce soubor se objevi dalsi prvky
                main_form.menu_2_2.Enabled = true;
                main_form.menu_2_3.Enabled = true;
                main_form.menu_3_1.Enabled = true;

                //V nabidce soubor se bez aministratorskych prav nezobrazi
                main_form.menu_3_2.Enabled = false;
                main_form.menu_3_2.Visible = false;
                main_form.menu_3_3.Enabled = false;
                main_form.menu_3_3.Visible = false;
                main_form.menu_3_4.Enabled = true;
                main_form.menu_3_5.Enabled = true;
                main_form.menu_4_1.Enabled = true;
                main_form.menu_4_2.Enabled = true;

                main_form.panel_admin_button.Enabled = false;
                main_form.panel_admin_button.Visible = false;
                main_form.panel_user_button.Visible = true;
                main_form.panel_user_button.Enabled = true;

                //Zrusita viditelnost textoveho pole pri navstupu pro near user
                main_form.panel_info.Visible = false;
                main_form.Text_Box_Info.Visible = false;

                //Zrusita viditelnost golem rozhrani pri navstupu pro near user
                main_form.TextBox_CH2.Visible = false;
                main_form.TextBox_CH3.Visible = false;
                main_form.TextBox_CH4.Visible = false;
                main_form.TextBox_CH7.Visible = false;

                main_form.label_without_authorization_browser.Visible = true;
                main_form.label_admin_gui.Visible = false;
                //Viditelnost textu pro golem rozhrani
                main_form.label_CH2.Visible = false;
                main_form.label_CH3.Visible = false;
                main_form.label_CH4.Visible = false;
                main_form.label_CH7.Visible = false;

                main_form.tabControl_browser.Enabled = true;
                main_form.treeView_guide.Visible = true;
                main_form.dataGridView_Users_GUI.Visible = true;
                main_form.treeView_guide.Enabled = true;
                main_form.dataGridView_Users_GUI.Enabled = true;

                //Zrusit viditelnost golem sekce pro near user
                main_form.panel_Terminal.Visible = false;
                main_form.panel_Terminal.Enabled = false;

                //Zapnout podsekci pro pripojeni k softiplc
                main_form.button_users_connect.Enabled = true;
                main_form.button_users_connect.Visible = true;
                main_form.label_users_connect.Visible = true;
            }
        }

        /// <summary>
        /// Compares with the live licence_password, which is the licence last copied by
        /// Login_New_User_Acount, not with the staging buffers.
        /// </summary>
        public bool Check_Old_Password(string test_password)
        {
            if (String.Compare(test_password, licence_password) == 0)
                return true;
            else
                return false;
        }

    /// <summary>
    /// Writes the live licence fields to path_for_save in the layout Load_Licence reads, with a new
    /// iv2 and key stored in clear at the start, and appends the MD5 digest of the plain field
    /// texts. It returns false with no message when an encryption helper returns its failure
    /// marker, and shows a message for exceptions. In both cases the file already created stays on
    /// disk with whatever was written so far.
    /// </summary>
    public bool Save_Licence(string path_for_save)
    {
        BinaryWriter licence_file = null;
        
        //Pole pro vlozeni aesf sifrovanych dat
        byte[] ciphered_license_data;
        string hash_fail_code_item = "";        //Pole pro vsechny data, ktera se sifruji. Na konci se z toho vyrobi hash do souboru
        
        //Pocatecni inicializace vektoru
        byte[] iv1 = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        byte[] prime_iv = new byte[16];

        //Nahodne casti klice pro AES
        byte[] iv2 = Security_Random_Byte_Array(8, true);
        byte[] key = Security_Random_Byte_Array(16, true);

        //Plna sestava IV pole
        Array.Copy(iv1, 0, prime_iv, 0, 8);
        Array.Copy(iv2, 0, prime_iv, 8, 8);

        try
        {
            //Vytvoreni souboru se zadanym nazvem v zadane ceste pro ukladani licence
            licence_file = new BinaryWriter(File.Open(path_for_save, FileMode.Create));

            licence_file.Write(iv2);        //IV2 = 8B
            licence_file.Write(key);        //KEY = 16B

            //LICENCE CALDANIA identificator
            ciphered_license_data = AES_Encrypt_1_String_To_Byte( "CALDANIA_licence_file_VZ_browser", prime_iv, key);

            // A real ciphertext with PKCS7 padding is at least 16 bytes long, so a length of 1 can
            // only be the helper's failure marker. Example: the 32-character identifier gives 64
            // plain bytes, and padding adds a full block, for 80 cipher bytes.
            if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length;  licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data; LICENCE CALDANIA identificator
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Name
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(licence_name, prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1)
            {
                // A null licence_name throws inside AES_Encrypt_1_String_To_Byte before that
                // helper's try. It therefore reaches this method's catch rather than producing the
                // failure marker.
                int lenght_data = ciphered_license_data.Length;
                licence_file.Write(lenght_data);
                licence_file.Write(ciphered_license_data);
            }           //Delka dat (int) a da//Zapis sifrovanych dat
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Surname
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(licence_surname, prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1)
            {
                int lenght_data = ciphered_license_data.Length;
                licence_file.Write(lenght_data);
                licence_file.Write(ciphered_license_data);     //Delka dat (int) a da//Zapis sifrovanych dat
            }           
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Company
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(licence_company, prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1)
            {
                int lenght_data = ciphered_license_data.Length;
                licence_file.Write(lenght_data);
                licence_file.Write(ciphered_license_data);
            }           //Delka dat (int) a da//Zapis sifrovanych dat
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Licence_count_applications
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(Convert.ToString(licence_count_application), prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length; licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Zahajeni sestaveni kode pro hashovani
            hash_fail_code_item += "CALDANIA_licence_file_VZ_browser";
            // The digest text is built in the same order that Load_Licence rebuilds it. The
            // identifier literal must equal the one Load_DD_settings passes to Load_Licence.
            hash_fail_code_item += licence_name;
            hash_fail_code_item += licence_surname;
            hash_fail_code_item += licence_company;
            hash_fail_code_item += Convert.ToString(licence_count_application);

            //Applications
            for (int i = 0; i < licence_count_application; i++)
            {
                // Only the first licence_count_application entries are written; a count above 100
                // throws and ends in the catch.
                ciphered_license_data = AES_Encrypt_1_String_To_Byte(licence_application[i], prime_iv, key);   //Sifrovani prvku
                //Chyba pri zapisu vypouzeni false
                if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length; licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data
                else
                {   //Chyba v sestaveni licencniho souboru
                    if (licence_file != null)
                    {
                        licence_file.Close();
                    }
                    return false;
                }

                hash_fail_code_item += licence_application[i];
            }

            //Sifrovani hodnoty licence_protection
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(Convert.ToString(licence_protection), prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length; licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Licence Password
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(licence_password, prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length; licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Licence Date - created of licence --> widthout "Date" automatical writing problem
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(licence_date, prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length; licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Licence Ending Date
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(licence_ending_date, prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length; licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Licence Developers Flag
            ciphered_license_data = AES_Encrypt_1_String_To_Byte(user_id_for_signature, prime_iv, key);   //Sifrovani prvku
            //Chyba pri zapisu vypouzeni false
            if (ciphered_license_data.Length > 1) { int lenght_data = ciphered_license_data.Length; licence_file.Write(lenght_data); licence_file.Write(ciphered_license_data); }           //Delka dat (int) a data
            else
            {   //Chyba v sestaveni licencniho souboru
                if (licence_file != null)
                {
                    licence_file.Close();
                }
                return false;
            }

            //Pokracovani v sestaveni kode pro hashovani
            hash_fail_code_item += Convert.ToString(licence_protection);
            hash_fail_code_item += licence_password;
            hash_fail_code_item += licence_date;
            hash_fail_code_item += licence_ending_date;
            // The remaining texts are appended in file order. The digest written next is a
            // length-prefixed string from BinaryWriter.Write(string), which ReadString reads back
            // in Load_Licence.
            hash_fail_code_item += user_id_for_signature;

            //Hash cryptography
            licence_file.Write(Hash_String(hash_fail_code_item));

            //Ukonceni zapisu
            licence_file.Close();

            return true;
         }
         catch
         {
            // Closes the writer when an exception came before the normal close above.
            if (licence_file != null)
            {
                licence_file.Close();
            }

            MessageBox.Show(main_form.C_Language_Mainform.text_error_report_21, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
         }

        }

        /// <summary>
        /// Returns the Base64 text of the MD5 digest of the input encoded with code page 1250.
        /// Load_Licence and Save_Licence both rely on it, so they agree only while this encoding
        /// stays the same. MD5 gives 16 bytes, so any input yields 24 characters ending in two
        /// padding signs. On failure it shows a message and returns the text false, which can never
        /// equal a 24-character digest.
        /// </summary>
        public string Hash_String(string string_to_hash)
        {
            string text_title_message = main_form.C_Language_Mainform.text_title_2;
            string text_error_2 = main_form.C_Language_Mainform.text_error_report_13;

            try
            {
                MD5CryptoServiceProvider md5_generator = new MD5CryptoServiceProvider();
                Encoding utf_8 = Encoding.GetEncoding(1250);
                byte[] utf_8_coded_bytes = utf_8.GetBytes(string_to_hash);
                
                //Vytvoseni hash
                utf_8_coded_bytes = md5_generator.ComputeHash(utf_8_coded_bytes);
                
                //Konverze hash do base-64 string
                string hash_string = Convert.ToBase64String(utf_8_coded_bytes);

                return hash_string;
            }
            catch
            {
                //Oznameni o chybe      
                MessageBox.Show(text_error_2, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return "false";
            }
        }

        /// <summary>
        /// Decrypts with the given key and IV in CBC mode with PKCS7 padding. Any failure,
        /// including bad padding from a wrong key, returns a 1-byte array instead of throwing.
        /// </summary>
        public static byte[] AES_Decrypt_1_Byte_To_Byte(byte[] ciphered_data, byte[] key, byte[] IV)
        {
            try
            {
                byte[] data_outp;

                // With the default 128-bit block size this is AES, and the 16-byte key array
                // passed by both callers gives a 128-bit key.
                RijndaelManaged AES_crypt = new RijndaelManaged();
                AES_crypt.Mode = CipherMode.CBC;            //Nastaveni "blokoveho" modu kodovani
                AES_crypt.Padding = PaddingMode.PKCS7;      //Nastaveni "bloku" signalizace konce sifry

                AES_crypt.Key = key;               //Nastaveni "bloku" klice, ktery je symetricky
                AES_crypt.IV = IV;                  //"Blok" inicializacni informace

                using (ICryptoTransform cryptoTransform = AES_crypt.CreateDecryptor())      //Vytvoreni dekryptovaciho objektu
                {
                    // TransformFinalBlock handles the whole array in one call and removes the
                    // padding from the result.
                    data_outp = cryptoTransform.TransformFinalBlock(ciphered_data, 0, ciphered_data.Length);    //Vytvoreni dekryptovaneho pole - Zacatek v 0 a konec v delce dat
                }

                return data_outp;
            }
            catch
            {   //Pri chybe se vraci pole o delce 1 jako signalizace neuspechu
                // A 1-byte array is the failure marker shared with the encryptor; Save_Licence
                // tests for that length.
                byte[] data_outp = new byte[1];
                return data_outp;
            }   
        }

        public static byte[] AES_Encrypt_1_String_To_Byte(string string_to_crypt, byte[] key, byte[] IV)
        {
            byte[] encrypted;

            //Konverze stringu do pole bytu
            byte[] string_byte = new byte[string_to_crypt.Length * sizeof(char)];
            // Copies the UTF-16 code units byte for byte, 2 bytes per char in the machine's byte
            // order, which Load_Licence decodes with Encoding.Unicode. Example: a 5-character
            // string gives 10 bytes, and PKCS7 pads them to 16 cipher bytes; an empty string still
            // gives one 16-byte block. This runs before the try, so a null string throws to the
            // caller.
            System.Buffer.BlockCopy(string_to_crypt.ToCharArray(), 0, string_byte, 0, string_byte.Length);     //Z dvojbajtoveho char je potreba chtit prest pres jednoc bajt

            try
            {
                // Create a RijndaelManaged object with the specified key and IV.
                RijndaelManaged AES_crypt = new RijndaelManaged();
                AES_crypt.Mode = CipherMode.CBC;            //Nastaveni "blokoveho" modu kodovani
                AES_crypt.Padding = PaddingMode.PKCS7;      //Nastaveni "bloku" signalizace konce sifry

                AES_crypt.Key = key;               //Nastaveni "bloku" klice, ktery je symetricky
                AES_crypt.IV = IV;                  //"Blok" inicializacni informace                      

                using (ICryptoTransform cryptoTransform = AES_crypt.CreateEncryptor())      //Vytvoreni sifrovaciho objektu
                {
                    encrypted = cryptoTransform.TransformFinalBlock(string_byte, 0, string_byte.Length);    //Vytvoreni sifrovaneho pole - Zacatek v 0 a konec v delce dat
                }

                return encrypted;
            }
            catch
            {   //Pri chybe se vraci pole o delce 1 jako signalizace neuspechu
                // Same failure marker as the decryptor, tested by Save_Licence through its length
                // check.
                byte[] data_outp = new byte[1];
                return data_outp;
            }
        }

        /// <summary>
        /// Fills key_Length bytes from the cryptographic generator; with without_zero true every
        /// byte is in the range 1 to 255.
        /// </summary>
        public static byte[] Security_Random_Byte_Array(int key_Length, bool without_zero)
        {   //Pole pro ukladani nahodnych hodnot
            byte[] random_key = new byte[key_Length];

            //Vytvoreni generatoru nahodnych hodnot
            RNGCryptoServiceProvider key_generator = new RNGCryptoServiceProvider();

            //Ziskani nahodnych bitu
            if (without_zero)
                key_generator.GetNonZeroBytes(random_key);
            else
                key_generator.GetBytes(random_key);

            return random_key;
        }
    
        //Metoda pro kontrolu hasovaci soucty kodu
        public bool Check_hash_code()
        {
            //Inicializace md5 hash
            MD5CryptoServiceProvider md5_generator = new MD5CryptoServiceProvider();
            // Hashes the settings document held in B_conf_file: serialized by XML_File_To_String,
            // encoded with code page 1250, digested with MD5 and turned into Base64. The result is
            // compared with the string stored in code.bin. It returns false with a message when
            // code.bin is missing or unreadable or the values differ. If serialization fails it
            // yields empty text, and the hash of that text is compared.
            Encoding utf_8 = Encoding.GetEncoding(1250);

            //Trida pro cteni binarniho souboru
            BinaryReader code_for_check_file = null;

            // Promenne pro ulozeni hashe
            string hash_string_for_check = "";
            string readed_code_from_file = "";

            //Konverze XML souboru s nastavenim do bajtoveho pole
            byte[] utf_8_coded_bytes = utf_8.GetBytes(XML_File_To_String(B_conf_file));

            //Vytvoseni hash zadaneho kodu
            utf_8_coded_bytes = md5_generator.ComputeHash(utf_8_coded_bytes);

            //Konverze hash do base-64 string
            hash_string_for_check = Convert.ToBase64String(utf_8_coded_bytes);
            
            //Nacteni kodu z binarniho souboru
            try
            {
                if (File.Exists(main_form.C_Files_Mainform.Data_path + "\\code.bin"))
                {
                    //Otevreni souboru s kodem
                    code_for_check_file = new BinaryReader(File.Open(main_form.C_Files_Mainform.Data_path + "\\code.bin", FileMode.Open));

                    //Zjisteni velikosti souboru
                    Convert.ToInt32(code_for_check_file.BaseStream.Length);
                    readed_code_from_file = "";
                    // ReadString expects the length-prefixed string written by
                    // Save_String_To_Binary_File.
                    readed_code_from_file = code_for_check_file.ReadString();
                    code_for_check_file.Close();
                }
                else
                {
                    MessageBox.Show(main_form.C_Language_Mainform.text_error_report_2, main_form.C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Hand);     
                    return false;
                }
            }

            catch
            {
                //Zavreni souboru v pripade chyby   
                if (code_for_check_file != null)
                {
                    code_for_check_file.Close();
                }

                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_2, main_form.C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            //Porovnani hodnot
            if (String.Compare(hash_string_for_check, readed_code_from_file) == 0)
                return true;
            else
            {
                // A mismatch means the document differs from the one whose hash was last saved,
                // for example after settings.xml was edited outside this class.
                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_3, main_form.C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Hand);      
                return false;
            }
        }

        //Metoda, ktera handluje s hashem naposledy vybraneho souboru s licenci pri opetovnem spusteni programu (ulozene v settings) 
        //pri nastaveni last_licence_save se naposledy vybrana licence nemeni => nastavuje se natvrdo na hodnotu nastavenou pri startu programu - po kontrole hashe souboru s nastavenim
        //Je to nezbytne, daji se zmenit hodnoty v settigs file (last licence) a nezprovozni se software
        public bool Save_New_Hash_Code()
        {
            // Stores the hash of the current B_conf_file in code.bin, computed exactly as
            // Check_hash_code computes it. It must follow every save of settings.xml, as
            // Load_Licence does, or the next check fails. True means the hash was computed; a
            // failed write shows its own message from Save_String_To_Binary_File and does not
            // change the result.
            MD5CryptoServiceProvider md5_generator = new MD5CryptoServiceProvider();
            Encoding utf_8 = Encoding.GetEncoding(1250);

            string hash_string_for_check = "";

            //Konverze XML souboru s nastavenim do bajtoveho pole
            try
            {
                byte[] utf_8_coded_bytes = utf_8.GetBytes(XML_File_To_String(B_conf_file));

                //Vytvoseni hash zadaneho kodu
                utf_8_coded_bytes = md5_generator.ComputeHash(utf_8_coded_bytes);

                //Konverze hash do base-64 string
                hash_string_for_check = Convert.ToBase64String(utf_8_coded_bytes);

                //Ulozeni noveho souboru
                Save_String_To_Binary_File(main_form.C_Files_Mainform.Data_path + "\\code.bin", hash_string_for_check);

                return true;
            }
            catch
            {
                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_20, main_form.C_Language_Mainform.text_title_4, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        public string XML_File_To_String(XmlDocument document_to_convert)
        {
            // Serializes the document through XmlTextWriter into a StringWriter. Check_hash_code
            // and Save_New_Hash_Code both hash this text, so any change in how it is written
            // changes every stored hash. On failure it shows a message and returns empty text.
            string text_title_message = "XML file manager";
            string text_error_2 = "File wasn't convert to string!";

            try
            {
                //Vytovreni formatovaneho pole
                StringWriter string_writer = new StringWriter();
                XmlTextWriter xml_writer = new XmlTextWriter(string_writer);

                //Predani XML dokumentu do formatovaneho pole
                document_to_convert.WriteTo(xml_writer);

                //Konverze do stringu
                string convert_xml_file = string_writer.ToString();

                string_writer.Close();
                xml_writer.Close();

                return convert_xml_file;
            }
            catch
            {   //Oznameni o chybe      
                MessageBox.Show(text_error_2, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return "";
            }
        }

        public bool Save_String_To_Binary_File(string save_file_name, string string_to_save)
        {
            string text_title_message = "Binary file manager";
            string text_error_1 = "Wrong saved - handled exception";

            //Binary file writer
            BinaryWriter licence_file = null;

            try
            {   //Vytvoreni souboru se zadanym nazvem
                // FileMode.Create replaces an existing file. Write(string) stores a length prefix
                // followed by UTF-8 bytes, which BinaryReader.ReadString reads back in
                // Check_hash_code.
                licence_file = new BinaryWriter(File.Open(save_file_name, FileMode.Create));
                licence_file.Write(string_to_save);
                return true;
            }
            catch
            {   //Oznameni o chybe      
                MessageBox.Show(text_error_1, text_title_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                //Zavreni souboru
                if (licence_file != null)
                {
                    // The finally block closes the writer on both paths, after the return value
                    // has been chosen.
                    licence_file.Close();
                }
            }
        }
    }
}

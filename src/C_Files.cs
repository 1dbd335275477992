/******************************************************
 * Deklarace jmenného prostoru, ve kterém se nacházejí
 * standardní knihovny .NET
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;         //WebClient
using System.Diagnostics; //StackTrace
using System.Windows.Forms;
using System.Text;        //encoding
using System.Xml;         //xml files
using System.Reflection;
using System.Runtime.InteropServices; //Marshal

/******************************************************
 * Deklarace jmenného prostoru programu
 * 
 */
namespace Browser
{

    /******************************************************
    * Třída pro práci s daty na disku počítače                     
    * 
    */
    public class C_Files
    {
        //člen třídy:
        //ukládá aktuální verzi softwaru
        private string version_sw;

        //člen třídy:
        //ukládá aktuální hlavní verzi softwaru
        private int version_major;

        //člen třídy:
        //ukládá aktuální nejvyšší verzi softwaru
        private int version_minor;

        //člen třídy:
        //ukládá aktuální revizi softwaru
        private string revision_sw;

        //člen třídy:
        //ukládá cestu k programu
        private string application_path;

        //člen třídy:
        //ukládá cestu k datům
        private string data_path;

        //člen třídy:
        //ukládá poslední verzi programu zjištěnou z internetu
        private string last_version;

        //člen třídy:
        //pokud nelze zkontrolovat verzi z internetu, je false
        private bool check_last_version;

        //člen třídy:
        //určuje aktuální počet chyb na disku
        private int count_bug;

        //člen třídy:
        //určuje, je-li stažen soubor bugu
        private bool bug_file_downloaded;

        //člen třídy:
        //určuje datum aktuálního souboru bugu
        private string last_date_bug;

        //člen třídy
        //objekt pro stahování z internetu
        WebClient webClient;

        //člen třídy:
        //ukazatel na hlavní třídu programu
        private Main_form main_form;

        //člen třídy:
        //obsahuje xml strom konfiguračního souboru
        public XmlDocument xml_settings;

        //člen třídy:
        //obsahuje xml strom bug file
        public XmlDocument xml_bug_list;

        //člen třídy:
        //ukazatel na konkrétní element v XML souboru bugs
        public XmlNode bug_node;

        //člen třídy:
        //pokud nastane během stahování chyba, je true
        private bool download_update_error;

        //člen třídy:
        //obsahuje aktuální verzi pro stahování
        private string current_version_for_update;

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public string Version_sw
        {
            get { return version_sw; }
            set { version_sw = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public int Version_major
        {
            get { return version_major; }
            set { version_major = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public int Version_minor
        {
            get { return version_minor; }
            set { version_minor = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public string Revision_sw
        {
            get { return revision_sw; }
            set { revision_sw = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public string Application_path
        {
            get { return application_path; }
            set { application_path = value; }
        }


        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public string Data_path
        {
            get { return data_path; }
            set { data_path = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public string Last_version
        {
            get { return last_version; }
            set { last_version = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public bool Check_last_version
        {
            get { return check_last_version; }
            set { check_last_version = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public int Count_bug
        {
            get { return count_bug; }
            set { count_bug = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public bool Bug_file_downloaded
        {
            get { return bug_file_downloaded; }
            set { bug_file_downloaded = value; }
        }

        /********************************************************
        * Metoda:
        * Parametry:
        * Návratová hodnota: -
        * Popis: Umožní číst member třídy
        * 
        */
        public string Last_date_bug
        {
            get { return last_date_bug; }
            set { last_date_bug = value; }
        }

        /******************************************************
        * Název: C_Files                     
        * Typ: konstruktor třídy C_Files
        * Parametry: 
        * Návratová hodnota: 
        * Popis: inicializují se data třídy C_Files
        * 
        */
        public C_Files(Main_form main_form)
        {
            //načti ukazatel na hlavní třídu programu
            this.main_form = main_form;

            //nastav, že verzi lze zkontrolovat
            Check_last_version = true;
            // This string must match the "v_" entry in the online version list exactly. Otherwise
            // the update check treats the list entry as a different version.
            current_version_for_update = "v_1.01";

            // These numbers are compared with the parsed online version in
            // Download_File_Completed.
            Version_major = 1;
            Version_minor = 1;

            // Version_sw and Revision_sw are display values and are not used in the update
            // comparison.
            Version_sw = "1.01";
            Revision_sw = "11";
        }

        /******************************************************
        * Název: Check_Data_Files                   
        * Typ: metoda
        * Parametry: delete_file: true - povolí se mazání a následné nakopírování aktuálních souborů
        *                         false - mazaní je zakázáno a kopírují se pouze soubory, které neexistují                      
        * Návratová hodnota: bool: - true - při kontrole data_files nedošlo k chybě
        *                          - false - došlo k chybě
        * Popis: zkontroluje, zda existují soubory pro uložení dat
        * 
        */
        public bool Check_Data_Files(bool delete_file)
        {
            //Deklarace objektu pro historii hledání chyby
            StackTrace st = null;

            //Obsahuje cestu k programu
            application_path = Path.GetDirectoryName(Application.ExecutablePath);

            //Obsahuje vytvořenou cestu podle parametrů a podle oběhu programu
            data_path = Environment.GetFolderPath(
            Environment.SpecialFolder.ApplicationData) +
            "\\Vendor_App\\PVZ_data";

            // The folder is created and any missing files are copied from the program folder. With
            // delete_file true, all three files are overwritten by the copies shipped with the
            // program, which discards user settings and the recorded bug list.
            try
            {
                //zkontroluj, zda existuje cesta k datům
                if (!Directory.Exists(data_path))
                {
                    // CreateDirectory also creates the parent Vendor_App folder when it is
                    // missing.
                    Directory.CreateDirectory(data_path);
                }

                //zkontroluj, zda existuje soubor nastavení
                if (!File.Exists(data_path + "\\" + "settings.xml") ||
                    delete_file == true)
                {
                    // Passing true for overwrite is needed when delete_file forces a copy over an
                    // existing file.
                    File.Copy(application_path + "\\" + "settings.xml",
                              data_path + "\\" + "settings.xml",
                              true);
                }

                //zkontroluj, zda existuje soubor se šifrou
                if (!File.Exists(data_path + "\\" + "code.bin") ||
                    delete_file == true)
                {
                    // code.bin is copied in the same way as settings.xml.
                    File.Copy(application_path + "\\" + "code.bin",
                              data_path + "\\" + "code.bin",
                              true);
                }

                //zkontroluj, zda existuje soubor s chybami
                if (!File.Exists(data_path + "\\" + "bug_list.xml") ||
                    delete_file == true)
                {
                    // Replacing bug_list.xml resets the stored count, and the new file is read
                    // only when Load_Bug_File is called.
                    File.Copy(application_path + "\\" + "bug_list.xml",
                              data_path + "\\" + "bug_list.xml",
                              true);
                }

                // True means all three files now exist in data_path.
                return true;
            }
            catch (Exception exc)
            {
                //Zpracuj výpis historie hledání
                st = new StackTrace(new StackFrame(true));

                //přidej bug do souboru
                Add_Bug_Report(st, true, true,
                    "CHeck data files error - " + exc.ToString());

                //error message
                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_1,
                                main_form.C_Language_Mainform.text_title_2,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                // The bug report above may write nothing, because the bug list is usually not
                // loaded yet at this point. The message box is the only sign of the error.
                return false;
            }
        }

        /******************************************************
        * Název: Download_Open_Update_File                  
        * Typ: metoda
        * Parametry: 
        * Návratová hodnota: 
        * Popis: stáhne se soubor pro aktualizaci z internetu
        * 
        */
        public void Download_Open_Update_File()
        {
            //umístění souboru z internetu
            string url = @"http://www.vendor.example/admin/files/Soubory/version-list-VZ.xml";

            //inicializuj komponentu pro stahování
            webClient = new WebClient();

            //správa stahování
            webClient.DownloadFileCompleted += 
                new System.ComponentModel.AsyncCompletedEventHandler(
                    Download_File_Completed);

            // Only errors raised when starting the download land here. Errors during the transfer
            // arrive in Download_File_Completed.
            try
            {
                //zkontroluj, zda se jedná o správné URL
                Uri inter_url = new Uri(url);

                //zjisti aktuální proxy nastavení
                Uri proxy_url = System.Net.WebRequest.DefaultWebProxy.GetProxy(new Uri(@"http://www.vendor.example/admin/files/Soubory/version-list-VZ.xml"));

                //zkontroluj, zda se jedná o proxy server
                if (proxy_url.AbsoluteUri != string.Empty)
                {
                    // The system proxy with the logged-on user's default credentials is used
                    // whenever GetProxy yields a non-empty URI. GetProxy returns the target URI
                    // itself when no proxy applies, so in practice this branch is taken.
                    webClient.Proxy = System.Net.WebRequest.GetSystemWebProxy();
                    webClient.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                }

                //stáhni soubor
                webClient.DownloadFileAsync(inter_url,
                                            main_form.C_Files_Mainform.Data_path + "\\VL.xml");

            }
            catch (Exception exc)
            {
                //přidej bug do souboru
                Add_Bug_Report_Without_StackTrace(true, true,
                                                  exc.ToString());

                //nastav chybu při stahování
                download_update_error = true;
            }
        }

        /******************************************************
        * Název: Download_File_Completed            
        * Typ: událost
        * Parametry: sender: - objekt, který událost vytvořil
        *            e: - informace navráceného stavu události                       
        * Návratová hodnota: 
        * Popis: vyvolá se při stažení souboru. Zkontroluj, zda 
        *        nedošlo k chybě během aktualizace
        * 
        */
        private void Download_File_Completed(Object sender, 
                                             System.ComponentModel.AsyncCompletedEventArgs e)
        {
            //objekt pro práci s xml souborem
            XmlDocument temp_xml_doc;
            // This node is reused for each lookup in the version list.
            XmlNode temp_node;

            //proměnná pro zjistění velikosti souboru
            long size_of_file = 0;

            // major and minor hold the numbers parsed from the online version, and dot holds the
            // index of the separator.
            int major, minor;

            int dot;

            major = 0;
            minor = 0;
            dot = 0;

            //Proveď kontrolu, zda při aktualizaci nedošlo k chybě
            if (download_update_error == false)
            {
                //Zkontroluj, zda seznam verzí existuje
                if (File.Exists(main_form.C_Files_Mainform.Data_path + 
                                                "\\VL.xml") == true)
                {
                    //Zjisti velikost seznamu verzí
                    FileInfo fileinf = new FileInfo(main_form.C_Files_Mainform.Data_path + 
                                                    "\\VL.xml");

                    // A download that failed can leave a zero-length file. Zero bytes counts as
                    // "empty" and ends the method without parsing.
                    size_of_file = fileinf.Length;

                    //Zkontroluj, zda je soubor prázdný
                    if (size_of_file > 0)
                    {
                        try
                        {
                            //načti xml soubor
                            temp_xml_doc = new XmlDocument();
                            // The file is loaded before anything is deleted, so the version text
                            // is kept in last_version even though VL.xml is removed straight
                            // after.
                            temp_xml_doc.Load(main_form.C_Files_Mainform.Data_path + 
                                              "\\VL.xml");

                            //Nalezni pravědivou poslední verzi
                            temp_node = temp_xml_doc.SelectSingleNode("SW_version / Pruzkumnik_VZ");
                            // If the SW_version/Pruzkumnik_VZ node is missing, temp_node is null
                            // and this line throws. The outer catch then reports "Version list
                            // wasn't opened", and VL.xml is not deleted.
                            last_version = temp_node.InnerText;

                            //smaž soubor
                            Delete_File(main_form.C_Files_Mainform.Data_path, 
                                        "VL", 
                                        "xml");

                            //Zkontroluj, zda je verze odlišná od stávající
                            if (string.Compare(last_version, current_version_for_update) != 0 &&
                                last_version.StartsWith("v_") == true)
                            {
                                try
                                {
                                    //Ořízni znak v
                                    last_version = last_version.Remove(0, 2);

                                    dot = last_version.IndexOf('.');

                                    // The version text must have the form "major.minor" after the
                                    // prefix is removed. For "v_1.02" the text becomes "1.02", dot
                                    // is 1, major is 1 and minor is Convert.ToInt32("02") = 2, so
                                    // leading zeros in the minor part are dropped. If there is no
                                    // dot, IndexOf returns -1 and Substring throws. The inner
                                    // catch then records a bug, and no update message appears.
                                    major = Convert.ToInt32(last_version.Substring(0, dot));

                                    minor = Convert.ToInt32(last_version.Substring(dot + 1,
                                                                                   last_version.Length - (dot + 1)));

                                    //Zkontroluj, zda nelze provést aktualizaci
                                    if (major > version_major ||
                                        (major == version_major && minor > version_minor))
                                    {
                                        // The prompt appears only when the parsed version is
                                        // newer: a higher major number, or the same major with a
                                        // higher minor. Answering Yes opens the support page in
                                        // the default browser.
                                        if (MessageBox.Show(main_form.C_Language_Mainform.text_report_10,
                                                            main_form.C_Language_Mainform.text_title_6,
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Information) == DialogResult.Yes)
                                        {
                                            System.Diagnostics.Process.Start("http://www.vendor.example/produkty/systemy-pro-kolejovou-dopravu-1/podpora/");                                    
                                        }
                                    }
                                }
                                catch(Exception exc)
                                {
                                    //Deklarace objektu pro historii hledání chyby
                                    StackTrace st = null;

                                    //Zpracuj výpis historie hledání
                                    st = new StackTrace(new StackFrame(true));

                                    //přidej bug do souboru
                                    Add_Bug_Report(st, true, true, 
                                        "Error version decoding - " + exc.ToString());
                                }
                            }
                        }
                        catch(Exception exc)
                        {
                            /////////////////////////////
                            //Bug report
                            Add_Bug_Report_Without_StackTrace(true, true, exc.ToString());

                            //info to user
                            C_Miscellaneous.Set_Control_Property_ThreadSafe(
                                main_form.Text_Box_Info, "Text",
                                "Error - Version list wasn't opened");

                        }
                    }
                    else
                    {
                        /////////////////////////////
                        //zobraz, že update se nezdařil
                        C_Miscellaneous.Set_Control_Property_ThreadSafe(
                            main_form.Text_Box_Info, "Text",
                            "Error - Version list is empty! Update wasn't downloaded");

                        // This returns early, so an empty VL.xml stays on disk and is overwritten
                        // by the next download.
                        return;
                    }                                  
                }
                else
                {
                    /////////////////////////////
                    //zobraz, že update se nezdařil
                    C_Miscellaneous.Set_Control_Property_ThreadSafe(
                        main_form.Text_Box_Info, "Text",
                        "Error - Update wasn't downloaded");
                }
            }
        }

        /******************************************************
        * Název: Delete_File                     
        * Typ: metoda
        * Parametry: path - cesta k souboru; name - jméno souboru;
        *            extension - přípona souboru 
        * Návratová hodnota: true - v pořádku - soubor neexistuje
        *                    false - Chyba                             
        * Popis: provede smazání parametrem daného souboru
        * 
        */
        public Boolean Delete_File(String path, String name, String extension)
        {
            //Pro chybové zprávy
            string text_1 = main_form.C_Language_Mainform.text_title_2;
            // text_2, text_3 and text_4 hold the same message, so every failure type gives
            // identical output.
            string text_2 = main_form.C_Language_Mainform.text_error_report_26;
            string text_3 = main_form.C_Language_Mainform.text_error_report_26;
            string text_4 = main_form.C_Language_Mainform.text_error_report_26;

            // The method returns true when the file is absent, so callers can treat true as "the
            // file no longer exists".
            try
            {
                //zkontroluj existenci souboru
                if (File.Exists(path + "\\" + name + "." + extension) == true)
                {
                    //smaž soubor
                    File.Delete(path + "\\" + name + "." + extension);
                }

                //soubor je smazán
                return true;
            }
            catch (System.ArgumentException)
            {
                //přidej bug do souboru
                Add_Bug_Report_Without_StackTrace(true, true, text_2);

                // Each failure is both logged and shown. When the bug list is not loaded, only the
                // message box remains.
                MessageBox.Show(text_2, text_1,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                // False means the file may still exist.
                return false;
            }
            catch (NotSupportedException)
            {
                //přidej bug do souboru
                Add_Bug_Report_Without_StackTrace(true, true, text_3);

                MessageBox.Show(text_3, text_1,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                return false;
            }
            catch
            {
                //přidej bug do souboru
                Add_Bug_Report_Without_StackTrace(true, true, text_4);

                MessageBox.Show(text_4, text_1,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                return false;
            }
        }

        /******************************************************
        * Název: Add_Bug_Report                   
        * Typ: metoda třídy
        * Parametry: report_st - bug historie                    
        * Návratová hodnota:  
        * Popis: metoda, která přidá chybový záznam
        * 
        */
        public void Add_Bug_Report(StackTrace report_st,
                                   Boolean with_Win_errors,
                                   Boolean with_exception,
                                   String exception_to_report)
        {
            // Entries are written only after Load_Bug_File succeeded and while fewer than 1000 are
            // stored. This keeps element names in the range Bug_1 to Bug_1000, and further errors
            // are silently dropped.
            if (bug_file_downloaded == true &&
                count_bug < 1000)
            {
                //Deklarace stringu pro vytvoření textu skupiny chyb
                String text_bug_desc = "\r\n";

                //Proměnné pro testování chyb
                UInt32 winapi_error_number;
                // Win32 error codes are read here.
                int win_32_error_number;

                //Načti implicitní uchování volání
                StackFrame frame = report_st.GetFrame(0);

                //Zapiš datum
                text_bug_desc += "Date: " +
                    C_Miscellaneous.Get_Date_String(4);

                // The date and time are written on one line, followed by the stack frame details
                // on separate lines.
                text_bug_desc += " Time: " +
                    System.DateTime.Now.ToString("HH:mm:ss") + "\r\n";

                //Zapiš soubor report
                text_bug_desc += "File: " +
                    Path.GetFileName(frame.GetFileName()) + "\r\n";

                // GetFrame(0) is the frame the caller built with new StackFrame(true), so file and
                // line come from the method that reported the error. File and line are only
                // available when debug symbols are present; otherwise the line is 0.
                text_bug_desc += "Method: " +
                    frame.GetMethod().Name + "\r\n";

                text_bug_desc += "Line: " +
                    frame.GetFileLineNumber() + "\r\n";

                //Otestuj WinAPI chyby
                if (with_Win_errors == true)
                {
                    // Both last-error values are read before anything else calls into Windows. A
                    // later call could overwrite them and hide the code belonging to the reported
                    // failure.
                    winapi_error_number = C_WINAPI.GetLastError();
                    win_32_error_number = Marshal.GetLastWin32Error();

                    text_bug_desc += "WinAPI: " + winapi_error_number.ToString() + "\r\n";
                    text_bug_desc += "Win32: " + win_32_error_number.ToString() + "\r\n";
                }

                //Zapiš exception_to_report
                if (with_exception == true)
                {
                    text_bug_desc += "Exception: " +
                        exception_to_report + "\r\n";
                }

                {
                    // count_bug is raised before the XML is touched. If saving fails, the counter
                    // stays raised while the file keeps the old count, and reporting is turned off
                    // below.
                    try
                    {
                        //Zvyš počet chyb
                        count_bug++;

                        //Získej ukazatel na strukturu s posledním datem bugu
                        bug_node = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Last_change");

                        //Zapiš datum posledního bugu
                        bug_node.InnerText = (C_Miscellaneous.Get_Date_String(4));

                        //Získej ukazatel na strukturu s počtem chyb
                        bug_node = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Count");

                        //Zapiš počet chyb
                        bug_node.InnerText = (Convert.ToString(count_bug));

                        //Získej ukazatel na seznam chyb
                        XmlNode temp_node_header = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Bug_list");

                        //ulož ukazatel na vytvořený node element
                        XmlNode temp_node = xml_bug_list.CreateNode(XmlNodeType.Element, "Bug_" + Convert.ToString(count_bug), null);

                        //zapiš data k ukazateli
                        temp_node.InnerText = text_bug_desc;

                        //připoj vytvořený element bug
                        temp_node_header.AppendChild(temp_node);

                        //Ulož soubor
                        xml_bug_list.Save(main_form.C_Files_Mainform.Data_path + "\\bug_list.xml");

                        //Write to report info to mainform window
                        main_form.C_GUI_Mainform.Write_Report_To_TextBox("NEW BUG WAS ADDED!");
                    }
                    catch
                    {
                        // Any failure while writing the bug list, for example missing Last_change,
                        // Count or Bug_list nodes or a locked file, disables further reporting for
                        // this run. This avoids repeating the same failure on every later error.
                        bug_file_downloaded = false;
                    }
                }
            }
        }

        /******************************************************
        * Název: Add_Bug_Report_Without_StackTrace                   
        * Typ: metoda třídy
        * Parametry: with_Win_errors - přidá chyby WinAPI;
        *            with_exception - přidá text výjimky;
        *            exception_to_report - text výjimky
        * Návratová hodnota:  
        * Popis: metoda, která přidá chybový záznam
        * 
        */
        public void Add_Bug_Report_Without_StackTrace(Boolean with_Win_errors,
                                                 Boolean with_exception,
                                                 String exception_to_report)
        {
            // This has the same limits as Add_Bug_Report: it writes only after a successful load
            // and while fewer than 1000 entries exist.
            if (bug_file_downloaded == true &&
                count_bug < 1000)
            {
                //Deklarace stringu pro vytvoření textu skupiny chyb
                String text_bug_desc = "\r\n";

                //Proměnné pro testování chyb
                UInt32 winapi_error_number;
                // Win32 error codes are read here.
                int win_32_error_number;

                //Zapiš datum
                text_bug_desc += "Date: " +
                    C_Miscellaneous.Get_Date_String(4);

                // The entry has a date and time but no file, method or line, because no stack
                // trace is passed.
                text_bug_desc += " Time: " +
                    System.DateTime.Now.ToString("HH:mm:ss") + "\r\n";

                //Otestuj WinAPI chyby
                if (with_Win_errors == true)
                {
                    // Both last-error values are read first, before other calls can overwrite
                    // them.
                    winapi_error_number = C_WINAPI.GetLastError();
                    win_32_error_number = Marshal.GetLastWin32Error();

                    text_bug_desc += "WinAPI: " + winapi_error_number.ToString() + "\r\n";
                    text_bug_desc += "Win32: " + win_32_error_number.ToString() + "\r\n";
                }

                //Zapiš exception_to_report
                if (with_exception == true)
                {
                    text_bug_desc += "Exception: " +
                        exception_to_report + "\r\n";
                }

                {
                    // The counter, the Last_change date, the Count node and the new Bug_N element
                    // are updated in this order, and then the whole document is saved to the data
                    // folder.
                    try
                    {
                        //Zvyš počet chyb
                        count_bug++;

                        //Získej ukazatel na strukturu s posledním datem bugu
                        bug_node = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Last_change");

                        //Zapiš datum posledního bugu
                        bug_node.InnerText = (C_Miscellaneous.Get_Date_String(4));

                        //Získej ukazatel na strukturu s počtem chyb
                        bug_node = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Count");

                        //Zapiš počet chyb
                        bug_node.InnerText = (Convert.ToString(count_bug));

                        //Získej ukazatel na seznam chyb
                        XmlNode temp_node_header = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Bug_list");

                        //ulož ukazatel na vytvořený node element
                        XmlNode temp_node = xml_bug_list.CreateNode(XmlNodeType.Element, "Bug_" + Convert.ToString(count_bug), null);

                        //zapiš data k ukazateli
                        temp_node.InnerText = text_bug_desc;

                        //připoj vytvořený element bug
                        temp_node_header.AppendChild(temp_node);

                        //Ulož soubor
                        xml_bug_list.Save(main_form.C_Files_Mainform.Data_path + "\\bug_list.xml");

                        //Write to report info to mainform window
                        main_form.C_GUI_Mainform.Write_Report_To_TextBox("NEW BUG WAS ADDED!");
                    }
                    catch
                    {
                        // A failed write disables reporting until the bug file is loaded again.
                        bug_file_downloaded = false;
                    }
                }
            }
        }

        /*********************************************************
         * Metoda:
         * Parametry:
         * Návratová hodnota: -
         * Popis: Metoda pro načtení chybového souboru
         * 
         */
        public void Load_Bug_File(String xml_file_path)
        {
            // Any load or parse error leaves Bug_file_downloaded false, which makes both
            // bug-report methods do nothing.
            try
            {
                xml_bug_list = new XmlDocument();
                xml_bug_list.Load(xml_file_path);

                //načti poslední datum chyby
                bug_node = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Last_change");
                // Last_change is read as plain text and is not parsed.
                Last_date_bug = bug_node.InnerText;

                //Načti počet chyb
                bug_node = xml_bug_list.SelectSingleNode("Bugs_from_Browser / Count");
                // Count must be an integer. For a Count of "5", the next entry is named Bug_6.
                Count_bug = Convert.ToInt32(bug_node.InnerText);

                //oznam, že soubor je v pořádku
                Bug_file_downloaded = true;
            }
            catch
            {
                // The document object may still hold a partly valid tree here, but the flag
                // prevents it from being written.
                Bug_file_downloaded = false;
            }
        }

        /*********************************************************
         * Metoda:
         * Parametry:
         * Návratová hodnota: -
         * Popis: Metoda pro generování souboru changelog
         * 
         */
        public void Generate_Changelog_File(String path)
        {
            // The file is overwritten each time. No try/finally is used, so an exception leaves
            // the writer open and the file locked.
            XmlTextWriter textWriter = null;

            //Vytvoř soubor changelogu
            String change_log_path = path + "\\" + "changelog.xml";
            // UTF-8 is needed for the Czech text in the Change element.
            textWriter = new XmlTextWriter(change_log_path, System.Text.Encoding.UTF8);

            //vypíše formátování textu.
            textWriter.Formatting = Formatting.Indented;

            //zapíše deklaraci XML dokumentu (se znakem pro nový řádek a odsazením)
            textWriter.WriteStartDocument();

            //zapíše kořenový element
            textWriter.WriteStartElement("ChangeLog");

            // Releases must equal the number of ReleaseN elements, because
            // Convert_Changelog_To_TXT loops 1..Releases and stops at the first missing node. Here
            // it is 1, as only Release1 is written.
            textWriter.WriteStartElement("Releases");
            textWriter.WriteValue(1);
            textWriter.WriteEndElement();

            textWriter.WriteStartElement("LastChange");
            // The date format comes from Get_Date_String(2).
            textWriter.WriteString(C_Miscellaneous.Get_Date_String(2));
            textWriter.WriteEndElement();

            // Release elements are numbered from 1 with no gaps, matching the reader's loop.
            textWriter.WriteStartElement("Release1");

            // CountChanges must equal the number of ChangeN children.
            textWriter.WriteStartElement("CountChanges");
            textWriter.WriteValue(1);
            textWriter.WriteEndElement();

            textWriter.WriteStartElement("Version");
            textWriter.WriteString("1.01");
            textWriter.WriteEndElement();

            textWriter.WriteStartElement("Date");
            textWriter.WriteString("1.2.2015");
            textWriter.WriteEndElement();

            textWriter.WriteStartElement("Change1");
            // BugFix 1 prints as a fix and any other value as an addition in the text output.
            textWriter.WriteStartElement("BugFix");
            textWriter.WriteValue(0);
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("Change");
            textWriter.WriteString("První vydání aplikace");
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("FullDescription");
            textWriter.WriteString("-");
            textWriter.WriteEndElement();
            // This closes Change1.
            textWriter.WriteEndElement();

            // This closes Release1.
            textWriter.WriteEndElement();

            // This closes the ChangeLog root.
            textWriter.WriteEndElement();

            //ukonči dokument
            textWriter.WriteEndDocument();

            // Close flushes the buffered XML to disk.
            textWriter.Close();
        }

        /*********************************************************
         * Metoda:
         * Parametry:
         * Návratová hodnota: -
         * Popis: Metoda pro převod changelog souboru na txt format
         * 
         */
        public void Convert_Changelog_To_TXT(String path,
                                             XmlDocument changelog_xml)
        {
            // tmp is reused for every lookup, and each lookup assumes the node exists.
            XmlNode tmp;
            int releas_change = 0;
            int c;
            int app_number = 0;
            String release_date = "";
            String release_version = "";

            Int32 bugfix;
            String change;
            String long_desc;

            //načti počet releasů
            tmp = changelog_xml.SelectSingleNode("ChangeLog / Releases");
            // If Releases is missing, this throws before the text file is opened, so no
            // changelog.txt is created.
            releas_change = Convert.ToInt32(tmp.InnerText);

            //otevři soubor pro zápis
            StreamWriter writer = new StreamWriter(path + "\\" + "changelog.txt");

            // The outer try/finally guarantees the file is flushed and closed. The inner empty
            // catch stops at the first missing or malformed node and keeps whatever lines were
            // already written.
            try
            {
                //zabalení do try bloku
                try
                {
                    //zapíš hlavičku
                    writer.WriteLine("PRŮZKUMNÍK VZ");
                    writer.WriteLine("");

                    // Releases are read in order from Release1 to ReleaseN. A missing release
                    // throws on a null node and the output ends with the releases before it.
                    for (app_number = 1;
                         app_number <= releas_change;
                         app_number++)
                    {
                        //Zapiš odsazovač
                        writer.WriteLine("--------------------------------------------------------------------------------------------------");

                        //načti počet přírustků verzí
                        tmp = changelog_xml.SelectSingleNode("ChangeLog / " +
                                                             "Release" + Convert.ToString(app_number) +
                                                             " / CountChanges");
                        // The change count sets how many ChangeN elements are read for this
                        // release.
                        c = Convert.ToInt32(tmp.InnerText);

                        //načti číslo verze
                        tmp = changelog_xml.SelectSingleNode("ChangeLog / " +
                                                             "Release" + Convert.ToString(app_number) +
                                                             " / Version");
                        release_version = tmp.InnerText;

                        //načti datum release verze
                        tmp = changelog_xml.SelectSingleNode("ChangeLog / " +
                                                             "Release" + Convert.ToString(app_number) +
                                                             " / Date");
                        release_date = tmp.InnerText;

                        writer.WriteLine("Verze: " + release_version);
                        writer.WriteLine("Datum: " + release_date);
                        writer.WriteLine("Změny:");

                        for (int change_number = 1;
                             change_number <= c;
                             change_number++)
                        {
                            //načti pole, zda se jedná o bugfix
                            tmp = changelog_xml.SelectSingleNode("ChangeLog / " +
                                                                 "Release" + Convert.ToString(app_number) +
                                                                 " / Change" + Convert.ToString(change_number) +
                                                                 "/BugFix");
                            // BugFix must be an integer. A non-numeric value ends the output here.
                            bugfix = Convert.ToInt32(tmp.InnerText);

                            //načti krátký popis změny
                            tmp = changelog_xml.SelectSingleNode("ChangeLog / " +
                                                                 "Release" + Convert.ToString(app_number) +
                                                                 " / Change" + Convert.ToString(change_number) +
                                                                 "/Change");
                            change = tmp.InnerText;

                            //načti úplný popis změny
                            tmp = changelog_xml.SelectSingleNode("ChangeLog / " +
                                                                 "Release" + Convert.ToString(app_number) +
                                                                 " / Change" + Convert.ToString(change_number) +
                                                                 "/FullDescription");
                            long_desc = tmp.InnerText;
                            

                            // Only a value of 1 counts as a fix.
                            if (bugfix == 1)
                            {
                                writer.WriteLine("      * Oprava: " + change);
                                writer.WriteLine("        * Popis: " + long_desc);
                            }
                            else
                            {
                                writer.WriteLine("      * Doplnění: " + change);
                                writer.WriteLine("        * Popis: " + long_desc);
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            finally
            {
                //zapíš zbylá data a uzavři soubor
                writer.Flush();
                // Close runs even after a failure, so the partial file is not left locked.
                writer.Close();
            }
        }
    }
}

/*
 * Loads the main window's user-interface strings from a .resx resource file chosen at run time and
 * writes part of them straight onto the main form's controls. C_Language is built with a reference
 * to a Main_form and does nothing until Load_Language is called with a file path, so before that
 * call every text field is null. Load_Language opens the file as a ResXResourceSet and copies each
 * named entry into its matching public field. It then writes a subset of those fields to labels,
 * tab pages, buttons and menu items of that form and returns true. Any exception during reading or
 * applying is swallowed and reported only as false, so the caller learns whether the load worked
 * but not why it failed. A second call with another file overwrites the same fields and controls,
 * replacing the texts shown.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace Browser
{
    /// <summary>
    /// The public fields are plain mutable strings that other code reads directly, and nothing
    /// guards them. A field read before a successful Load_Language may be null. After a load that
    /// failed partway, the fields may hold a mix of the old and new language.
    /// </summary>
    public class C_Language
    {
        /// <summary>
        /// Form whose controls Load_Language writes to. It is set once by the constructor and never
        /// replaced, so an instance always updates the same form.
        /// </summary>
        Main_form main_form;
        /// <summary>
        /// about form
        /// </summary>
        public string text_about_authorization;
        /// <summary>
        /// Most fields below get their value from the resource key with the same name minus the
        /// text_ prefix, for example text_about_name from about_name. Keys that break this pattern
        /// are noted where they occur.
        /// </summary>
        public string text_about_ending_date;
        public string text_about_name;
        public string text_about_organization;
        /// <summary>
        /// login_form
        /// </summary>
        public string text_authorization_0;
        /// <summary>
        /// authorization_0 to authorization_4 are loaded into these fields, but none of them is
        /// applied to a control in Load_Language.
        /// </summary>
        public string text_authorization_1;
        public string text_authorization_2;
        public string text_authorization_3;
        public string text_authorization_4;
        /// <summary>
        /// titles
        /// </summary>
        public string text_title_1;
        /// <summary>
        /// Titles are read from keys spelled with a capital T, Title_1 to Title_10, unlike every
        /// other key here. GetString on a resource set compares names case-sensitively, so a file
        /// that writes title_1 leaves these fields null.
        /// </summary>
        public string text_title_2;
        public string text_title_3;
        public string text_title_4;
        public string text_title_5;
        public string text_title_6;
        public string text_title_7;
        public string text_title_8;
        /// <summary>
        /// text_title_10 is declared before text_title_9, but order of declaration has no effect
        /// because each field is assigned by name in Load_Language.
        /// </summary>
        public string text_title_10;
        public string text_title_9;
        /// <summary>
        /// menu
        /// </summary>
        public string text_menu_1;
        /// <summary>
        /// Each menu string ends up on the menu control whose name has the same suffix, for example
        /// text_menu_4_1_3 on main_form.menu_4_1_3, so a new menu control needs a field, a key and
        /// an assignment.
        /// </summary>
        public string text_menu_1_1;
        public string text_menu_2;
        public string text_menu_2_1;
        public string text_menu_2_2;
        public string text_menu_2_3;
        public string text_menu_3;
        public string text_menu_3_1;
        public string text_menu_3_3;
        public string text_menu_3_2;
        public string text_menu_3_4;
        public string text_menu_3_5;
        public string text_menu_4;
        public string text_menu_4_1;
        public string text_menu_4_1_1;
        public string text_menu_4_1_2;
        public string text_menu_4_1_3;
        public string text_menu_4_1_4;
        public string text_menu_4_1_5;
        public string text_menu_4_2;
        public string text_menu_5;
        public string text_menu_5_1;
        public string text_menu_5_2;
        /// <summary>
        /// buttons
        /// </summary>
        public string text_button_selection;
        public string text_button_login;
        public string text_button_cancel;
        public string text_button_change;
        public string text_button_ok;
        public string text_button_refresh;
        public string text_button_refresh2;
        public string text_button_up;
        public string text_button_down;
        public string text_button_enter;
        public string text_button_cancel2;
        public string text_button_previous;
        public string text_button_next;
        public string text_button_edit;
        public string text_button_connect;
        /// <summary>
        /// The channel captions come from the keys channel_a and channel_b, which are lower-case
        /// and have no button_ prefix, although the fields use upper-case A and B and the button_
        /// prefix.
        /// </summary>
        public string text_button_channel_A;
        public string text_button_channel_B;
        /// <summary>
        /// Although this group is headed buttons, these fields hold password, licence, help, user
        /// and licence-state captions that Load_Language stores but does not apply to any control.
        /// </summary>
        public string text_old_password;
        public string text_new_password;
        public string text_confirmation;
        public string text_licence_file;
        public string text_licence;
        public string text_password;
        public string text_help;
        public string text_user_1;
        public string text_user_2;
        public string text_user_3;
        public string text_user_4;
        public string text_user_5;
        public string text_no_information;
        public string text_licence_state_1;
        public string text_licence_state_2;
        /// <summary>
        /// authorization form
        /// </summary>
        public string text_label_text_1;
        public string text_label_text_2;
        public string text_label_text_3;
        /// <summary>
        /// status
        /// </summary>
        public string text_status_action;
        public string text_status_authorization;
        public string text_status_state;
        /// <summary>
        /// status_1 to status_5 and the other status strings are loaded but not written to a
        /// control here. They are reachable only through these fields.
        /// </summary>
        public string text_status_1;
        public string text_status_2;
        public string text_status_3;
        public string text_status_4;
        public string text_status_5;
        public string text_without_authorization;
        public string text_unlimited;
        public string text_login;
        public string text_version;
        public string text_name;
        public string text_loading;
        public string text_none_items;
        /// <summary>
        /// error list
        /// </summary>
        public string text_report_1;
        /// <summary>
        /// Of report_1 to report_21, only text_report_14 is applied by Load_Language, as the text
        /// of label_admin_gui. The rest are only stored.
        /// </summary>
        public string text_report_2;
        public string text_report_3;
        public string text_report_4;
        public string text_report_5;
        public string text_report_6;
        public string text_report_7;
        public string text_report_8;
        public string text_report_9;
        public string text_report_10;
        public string text_report_11;
        public string text_report_12;
        public string text_report_13;
        public string text_report_14;
        public string text_report_15;
        public string text_report_16;
        public string text_report_17;
        public string text_report_18;
        public string text_report_19;
        public string text_report_20;
        public string text_report_21;

        /// <summary>
        /// The 45 error_report strings are stored only, and Load_Language applies none of them to a
        /// control.
        /// </summary>
        public string text_error_report_1;
        public string text_error_report_2;
        public string text_error_report_3;
        public string text_error_report_4;
        public string text_error_report_5;
        public string text_error_report_6;
        public string text_error_report_7;
        public string text_error_report_8;
        public string text_error_report_9;
        public string text_error_report_10;
        public string text_error_report_11;
        public string text_error_report_12;
        public string text_error_report_13;
        public string text_error_report_14;
        public string text_error_report_15;
        public string text_error_report_16;
        public string text_error_report_17;
        public string text_error_report_18;
        public string text_error_report_19;
        public string text_error_report_20;
        public string text_error_report_21;
        public string text_error_report_22;
        public string text_error_report_23;
        public string text_error_report_24;
        public string text_error_report_25;
        public string text_error_report_26;
        public string text_error_report_27;
        public string text_error_report_28;
        public string text_error_report_29;
        public string text_error_report_30;
        public string text_error_report_31;
        public string text_error_report_32;
        public string text_error_report_33;
        public string text_error_report_34;
        public string text_error_report_35;
        public string text_error_report_36;
        public string text_error_report_37;
        public string text_error_report_38;
        public string text_error_report_39;
        public string text_error_report_40;
        public string text_error_report_41;
        public string text_error_report_42;
        public string text_error_report_43;
        public string text_error_report_44;
        public string text_error_report_45;
        /// <summary>
        /// The decoder keys keep their upper-case parts exactly, decoder_LSR_n and decoder_KBT_n,
        /// because the case-sensitive lookup would otherwise miss them.
        /// </summary>
        public string text_decoder_LSR_1;
        public string text_decoder_LSR_2;
        public string text_decoder_KBT_1;
        public string text_decoder_KBT_2;
        public string text_decoder_KBT_3;
        public string text_decoder_KBT_4;
        public string text_decoder_KBT_5;
        public string text_decoder_KBT_6;
        public string text_decoder_KBT_7;
        public string text_decoder_KBT_8;
        public string text_decoder_KBT_9;
        public string text_decoder_KBT_10;
        public string text_decoder_KBT_11;
        public string text_decoder_KBT_12;
        public string text_decoder_KBT_13;
        public string text_decoder_KBT_14;
        public string text_decoder_KBT_15;
        /// <summary>
        /// device, unit and subsystem become the three name labels of the unit tab, and tab1 to
        /// tab3 become the captions of the first three pages of tabControl_browser.
        /// </summary>
        public string text_device;
        public string text_unit;
        public string text_subsystem;
        public string text_tab1;
        public string text_tab2;
        public string text_tab3;
        public string text_page;

        /// <summary>
        /// unit_information is shown on label_unit_information. service and service_information are
        /// loaded but not applied to a control in Load_Language.
        /// </summary>
        public string text_unit_information;
        public string text_service;

        public string text_service_information;



        /// <summary>
        /// Only keeps the form reference: no file is read and no control is touched here. A null
        /// main_form is accepted at this point and fails later inside Load_Language, where the
        /// resulting exception is turned into a false return.
        /// </summary>
        public C_Language(Main_form main_form)
        {
            this.main_form = main_form;
        }

        /// <summary>
        /// načtení jazyka
        /// </summary>
        public bool Load_Language(string language_file)
        {
            // One try covers opening the file, reading every key and writing every control. A
            // missing or malformed file, an entry that is not a string, a null control or a
            // missing tab page therefore all produce the same false result.
            try
            {
            // ResXResourceSet reads the whole file when it is constructed, so a bad path or broken
            // XML fails here before any field changes. The using block disposes the set once the
            // strings are copied; the copied strings stay valid afterwards.
            using (ResXResourceSet resX = new ResXResourceSet(language_file))
            {
                // GetString returns null when a key is absent rather than throwing, so a file that
                // lacks an entry still loads and leaves that field null. It throws only when the
                // entry exists but its value is not a string.
                text_about_authorization = resX.GetString("about_authorization");
                text_about_ending_date = resX.GetString("about_ending_date");
                text_about_name = resX.GetString("about_name");
                text_about_organization = resX.GetString("about_organization");
                text_authorization_0 = resX.GetString("authorization_0");
                text_authorization_1 = resX.GetString("authorization_1");
                text_authorization_2 = resX.GetString("authorization_2");
                text_authorization_3 = resX.GetString("authorization_3");
                text_authorization_4 = resX.GetString("authorization_4");
                text_status_action = resX.GetString("status_action");
                text_status_authorization = resX.GetString("status_authorization");

                text_title_1 = resX.GetString("Title_1");
                text_title_2 = resX.GetString("Title_2");
                text_title_3 = resX.GetString("Title_3");
                text_title_4 = resX.GetString("Title_4");
                text_title_5 = resX.GetString("Title_5");
                text_title_6 = resX.GetString("Title_6");
                text_title_7 = resX.GetString("Title_7");
                text_title_8 = resX.GetString("Title_8");
                text_title_9 = resX.GetString("Title_9");
                text_title_10 = resX.GetString("Title_10");

                // Fields are assigned in source order. If a later GetString throws, the fields set
                // earlier already hold the new file's strings while the later ones keep whatever
                // they held before.
                text_menu_1 = resX.GetString("menu_1");
                text_menu_1_1 = resX.GetString("menu_1_1");
                text_menu_2 = resX.GetString("menu_2");
                text_menu_2_1 = resX.GetString("menu_2_1");
                text_menu_2_2 = resX.GetString("menu_2_2");
                text_menu_2_3 = resX.GetString("menu_2_3");
                text_menu_3 = resX.GetString("menu_3");
                text_menu_3_1 = resX.GetString("menu_3_1");
                text_menu_3_2 = resX.GetString("menu_3_2");
                text_menu_3_3 = resX.GetString("menu_3_3");
                text_menu_3_4 = resX.GetString("menu_3_4");
                text_menu_3_5 = resX.GetString("menu_3_5");
                text_menu_4 = resX.GetString("menu_4");
                text_menu_4_1 = resX.GetString("menu_4_1");
                text_menu_4_1_1 = resX.GetString("menu_4_1_1");
                text_menu_4_1_2 = resX.GetString("menu_4_1_2");
                text_menu_4_1_3 = resX.GetString("menu_4_1_3");
                text_menu_4_1_4 = resX.GetString("menu_4_1_4");
                text_menu_4_1_5 = resX.GetString("menu_4_1_5");
                text_menu_4_2 = resX.GetString("menu_4_2");
                text_menu_5 = resX.GetString("menu_5");
                text_menu_5_1 = resX.GetString("menu_5_1");
                text_menu_5_2 = resX.GetString("menu_5_2");

                //buttons
                text_button_selection = resX.GetString("button_selection");
                text_button_login = resX.GetString("button_login");
                text_button_cancel = resX.GetString("button_cancel");
                text_button_change = resX.GetString("button_change");
                text_button_ok = resX.GetString("button_ok");
                text_button_refresh = resX.GetString("button_refresh");
                text_button_refresh2 = resX.GetString("button_refresh2");
                text_button_up = resX.GetString("button_up");
                text_button_down = resX.GetString("button_down");
                text_button_enter = resX.GetString("button_enter");
                text_button_cancel2 = resX.GetString("button_cancel2");
                text_button_previous = resX.GetString("button_previous");
                text_button_next = resX.GetString("button_next");
                text_button_edit = resX.GetString("button_edit");
                text_button_connect = resX.GetString("button_connect");
                text_old_password = resX.GetString("old_password");
                text_new_password = resX.GetString("new_password");
                text_confirmation = resX.GetString("confirmation");
                text_licence_file = resX.GetString("licence_file");
                // The lookup here uses channel_a and channel_b, so language files must use exactly
                // those lower-case key names for the channel buttons.
                text_button_channel_A = resX.GetString("channel_a");
                text_button_channel_B = resX.GetString("channel_b");
                text_licence = resX.GetString("licence");
                text_password = resX.GetString("password");
                text_help = resX.GetString("help");
                text_user_1 = resX.GetString("user_1");
                text_user_2 = resX.GetString("user_2");
                text_user_3 = resX.GetString("user_3");
                text_user_4 = resX.GetString("user_4");
                text_user_5 = resX.GetString("user_5");
                text_no_information = resX.GetString("no_information");
                text_licence_state_1 = resX.GetString("licence_state_1");
                text_licence_state_2 = resX.GetString("licence_state_2");
                //lables
                text_label_text_1 = resX.GetString("label_text_1");
                text_label_text_2 = resX.GetString("label_text_2");
                text_label_text_3 = resX.GetString("label_text_3");

                //except of official translations
                text_status_1 = resX.GetString("status_1");
                // This group is read like the others. A language file that leaves out any of these
                // keys still loads successfully, with the matching fields set to null.
                text_status_2 = resX.GetString("status_2");
                text_status_3 = resX.GetString("status_3");
                text_status_4 = resX.GetString("status_4");
                text_status_5 = resX.GetString("status_5");
                text_status_state = resX.GetString("status_state");
                text_without_authorization = resX.GetString("without_authorization");
                text_unlimited = resX.GetString("unlimited");
                text_login = resX.GetString("login");
                text_version = resX.GetString("version");
                text_name = resX.GetString("name");
                text_loading = resX.GetString("loading");
                text_none_items = resX.GetString("none_items");
                //linkereport_dll
                text_report_1 = resX.GetString("report_1");
                text_report_2 = resX.GetString("report_2");
                text_report_3 = resX.GetString("report_3");
                text_report_4 = resX.GetString("report_4");
                text_report_5 = resX.GetString("report_5");
                text_report_6 = resX.GetString("report_6");
                text_report_7 = resX.GetString("report_7");
                text_report_8 = resX.GetString("report_8");
                text_report_9 = resX.GetString("report_9");
                text_report_10 = resX.GetString("report_10");
                text_report_11 = resX.GetString("report_11");
                text_report_12 = resX.GetString("report_12");
                text_report_13 = resX.GetString("report_13");
                text_report_14 = resX.GetString("report_14");
                text_report_15 = resX.GetString("report_15");
                text_report_16 = resX.GetString("report_16");
                text_report_17 = resX.GetString("report_17");
                text_report_18 = resX.GetString("report_18");
                text_report_19 = resX.GetString("report_19");
                text_report_20 = resX.GetString("report_20");
                text_report_21 = resX.GetString("report_21");

                text_error_report_1 = resX.GetString("error_report_1");
                text_error_report_2 = resX.GetString("error_report_2");
                text_error_report_3 = resX.GetString("error_report_3");
                text_error_report_4 = resX.GetString("error_report_4");
                text_error_report_5 = resX.GetString("error_report_5");
                text_error_report_6 = resX.GetString("error_report_6");
                text_error_report_7 = resX.GetString("error_report_7");
                text_error_report_8 = resX.GetString("error_report_8");
                text_error_report_9 = resX.GetString("error_report_9");
                text_error_report_10 = resX.GetString("error_report_10");
                text_error_report_11 = resX.GetString("error_report_11");
                text_error_report_12 = resX.GetString("error_report_12");
                text_error_report_13 = resX.GetString("error_report_13");
                text_error_report_14 = resX.GetString("error_report_14");
                text_error_report_15 = resX.GetString("error_report_15");
                text_error_report_16 = resX.GetString("error_report_16");
                text_error_report_17 = resX.GetString("error_report_17");
                text_error_report_18 = resX.GetString("error_report_18");
                text_error_report_19 = resX.GetString("error_report_19");
                text_error_report_20 = resX.GetString("error_report_20");
                text_error_report_21 = resX.GetString("error_report_21");
                text_error_report_22 = resX.GetString("error_report_22");
                text_error_report_23 = resX.GetString("error_report_23");
                text_error_report_24 = resX.GetString("error_report_24");
                text_error_report_25 = resX.GetString("error_report_25");
                text_error_report_26 = resX.GetString("error_report_26");
                text_error_report_27 = resX.GetString("error_report_27");
                text_error_report_28 = resX.GetString("error_report_28");
                text_error_report_29 = resX.GetString("error_report_29");
                text_error_report_30 = resX.GetString("error_report_30");
                text_error_report_31 = resX.GetString("error_report_31");
                text_error_report_32 = resX.GetString("error_report_32");
                text_error_report_33 = resX.GetString("error_report_33");
                text_error_report_34 = resX.GetString("error_report_34");
                text_error_report_35 = resX.GetString("error_report_35");
                text_error_report_36 = resX.GetString("error_report_36");
                text_error_report_37 = resX.GetString("error_report_37");
                text_error_report_38 = resX.GetString("error_report_38");
                text_error_report_39 = resX.GetString("error_report_39");
                text_error_report_40 = resX.GetString("error_report_40");
                text_error_report_41 = resX.GetString("error_report_41");
                text_error_report_42 = resX.GetString("error_report_42");
                text_error_report_43 = resX.GetString("error_report_43");
                text_error_report_44 = resX.GetString("error_report_44");
                text_error_report_45 = resX.GetString("error_report_45");

                text_decoder_LSR_1 = resX.GetString("decoder_LSR_1");
                text_decoder_LSR_2 = resX.GetString("decoder_LSR_2");

                text_decoder_KBT_1 = resX.GetString("decoder_KBT_1");
                text_decoder_KBT_2 = resX.GetString("decoder_KBT_2");
                text_decoder_KBT_3 = resX.GetString("decoder_KBT_3");
                text_decoder_KBT_4 = resX.GetString("decoder_KBT_4");
                text_decoder_KBT_5 = resX.GetString("decoder_KBT_5");
                text_decoder_KBT_6 = resX.GetString("decoder_KBT_6");
                text_decoder_KBT_7 = resX.GetString("decoder_KBT_7");
                text_decoder_KBT_8 = resX.GetString("decoder_KBT_8");
                text_decoder_KBT_9 = resX.GetString("decoder_KBT_9");
                text_decoder_KBT_10 = resX.GetString("decoder_KBT_10");
                text_decoder_KBT_11 = resX.GetString("decoder_KBT_11");
                text_decoder_KBT_12 = resX.GetString("decoder_KBT_12");
                text_decoder_KBT_13 = resX.GetString("decoder_KBT_13");
                text_decoder_KBT_14 = resX.GetString("decoder_KBT_14");
                text_decoder_KBT_15 = resX.GetString("decoder_KBT_15");

                text_device = resX.GetString("device");
                text_unit = resX.GetString("unit");
                text_subsystem = resX.GetString("subsystem");
                text_tab1 = resX.GetString("tab1");
                text_tab2 = resX.GetString("tab2");
                text_tab3 = resX.GetString("tab3");
                text_page = resX.GetString("page");

                text_unit_information = resX.GetString("unit_information");
                text_service = resX.GetString("service");

                text_service_information = resX.GetString("service_information");

                //quick adding GUI elements text from resource
                main_form.label_without_authorization_browser.Text = text_without_authorization;
                //unit tab
                main_form.label_unit_information.Text = text_unit_information;
                // The admin label reuses report_14 rather than a key of its own, so editing that
                // report string in a language file also changes this label.
                main_form.label_admin_gui.Text = text_report_14;
                // Controls are written only after every string has been read, so a failure while
                // reading leaves the form showing its previous texts unchanged.
                main_form.label_device_name.Text = text_device;
                main_form.label_unit_name.Text = text_unit;
                main_form.label_unit_subsystem.Text = text_subsystem;
                //services tab
                main_form.tabControl_browser.TabPages[0].Text = text_tab1;
                main_form.tabControl_browser.TabPages[1].Text = text_tab2;
                main_form.tabControl_browser.TabPages[2].Text = text_tab3;
                //buttons name
                main_form.button_edit_ok.Text = text_button_ok;
                // button_edit_cancel, and button_esc below, both take text_button_cancel2.
                // text_button_cancel is loaded but not applied to any control in this method.
                main_form.button_edit_cancel.Text = text_button_cancel2;
                main_form.button_enter.Text = text_button_enter;
                main_form.button_edit.Text = text_button_edit;
                main_form.button_up.Text = text_button_up;
                main_form.button_down.Text = text_button_down;
                main_form.button_esc.Text = text_button_cancel2;
                main_form.button_prev_page.Text = text_button_previous;
                main_form.button_next_page.Text = text_button_next;
                //users tab buttons name
                main_form.button_next_page.Text = text_button_next;
                // Both button_refresh and label_users_refresh use text_button_refresh2.
                // text_button_refresh is loaded but applied nowhere in this method.
                main_form.button_refresh.Text = text_button_refresh2;
                main_form.button_edit.Text = text_button_edit;
                main_form.button_connect.Text = text_button_connect;
                main_form.button_ch_A.Text = text_button_channel_A;
                main_form.button_ch_B.Text = text_button_channel_B;
                // Each users-tab label takes the same string as its matching button, so the label
                // and the button change together whenever a new language file is loaded.
                main_form.label_users_enter.Text = text_button_enter;
                main_form.label_users_edit.Text = text_button_edit;
                main_form.label_users_esc.Text = text_button_cancel2;
                main_form.label_users_next_page.Text = text_button_next;
                main_form.label_users_refresh.Text = text_button_refresh2;
                main_form.label_users_connect.Text = text_button_connect;
                //menu
                main_form.menu_1.Text = text_menu_1;
                // A missing menu key leaves its field null, and that null is then written to the
                // menu item's Text as it stands.
                main_form.menu_1_1.Text = text_menu_1_1;
                main_form.menu_2.Text = text_menu_2;
                main_form.menu_2_1.Text = text_menu_2_1;
                main_form.menu_2_2.Text = text_menu_2_2;
                main_form.menu_2_3.Text = text_menu_2_3;
                main_form.menu_3.Text = text_menu_3;
                main_form.menu_3_1.Text = text_menu_3_1;
                main_form.menu_3_2.Text = text_menu_3_2;
                main_form.menu_3_3.Text = text_menu_3_3;
                main_form.menu_3_4.Text = text_menu_3_4;
                main_form.menu_3_5.Text = text_menu_3_5;
                main_form.menu_4.Text = text_menu_4;
                main_form.menu_4_1.Text = text_menu_4_1;
                main_form.menu_4_1_1.Text = text_menu_4_1_1;
                main_form.menu_4_1_2.Text = text_menu_4_1_2;
                main_form.menu_4_1_3.Text = text_menu_4_1_3;
                main_form.menu_4_1_4.Text = text_menu_4_1_4;
                main_form.menu_4_1_5.Text = text_menu_4_1_5;
                main_form.menu_4_2.Text = text_menu_4_2;
                main_form.menu_5.Text = text_menu_5;
                main_form.menu_5_1.Text = text_menu_5_1;
                main_form.menu_5_2.Text = text_menu_5_2;
                // true means every read and every control assignment above finished. Presence of
                // the keys is never checked, so a true result can still come with null fields.
                // Returning inside the using block still disposes the resource set before the
                // value reaches the caller.
                return true;
                }
            }
            catch
            {
                // The exception is discarded without being logged, so the caller sees only false.
                // Fields and controls written before the failure are not restored, and the form
                // may show a partly switched language.
                return false;
            }
        }
    }
}

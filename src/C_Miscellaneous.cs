/*
 * Static helpers for a Windows Forms program that share no state and need no call order: setting a
 * control property from any thread by moving the call onto the control's UI thread and setting it
 * by reflection, parsing a hexadecimal string to an int with -1 as the failure value, formatting
 * today's date in one of four patterns, turning a minute count into a years-to-minutes breakdown,
 * and starting an external process while reporting failure as false.
 */
using System;
using System.Windows.Forms;

namespace Browser
{
    /// <summary>
    /// Class C_Miscellaneous
    /// </summary>
    public static class C_Miscellaneous
    {
        #region Form Controls

        /// <summary>
        /// Delegate SetControlPropertyThreadSafeDelegate for method Set_Control_Property_ThreadSafe
        /// </summary>
        /// <param name="control">Control.</param>
        /// <param name="propertyName">Property name.</param>
        /// <param name="propertyValue">Property value.</param>
        private delegate void SetControlPropertyThreadSafeDelegate(Control control, string propertyName, object propertyValue);

        /// <summary>
        /// Set property value of any form control safely for multithreading.
        /// Nastavuje jakekoliv hodnoty formularovych controlu bezpecne pro vicevlaknovy zpusob prace.
        /// </summary>
        /// <param name="control">Control.</param>
        /// <param name="propertyName">Property name.</param>
        /// <param name="propertyValue">Value.</param>
        public static void Set_Control_Property_ThreadSafe(Control control, string propertyName, object propertyValue)
        {
            // InvokeRequired is true when the caller is not on the thread that owns the control,
            // and in that case the method re-enters itself through Invoke on the owning thread,
            // where the else branch then runs.
            if (control.InvokeRequired)
            {
                // Invoke blocks the calling thread until the property has been set on the UI
                // thread, so the caller sees the change done when this returns.
                control.Invoke(new SetControlPropertyThreadSafeDelegate(Set_Control_Property_ThreadSafe), new object[] { control, propertyName, propertyValue });
            }
            else
            {
                // The property is found by name at run time, so an unknown name or a value of the
                // wrong type makes InvokeMember throw, and nothing here catches it.
                control.GetType().InvokeMember(propertyName, System.Reflection.BindingFlags.SetProperty, null, control, new object[] { propertyValue });            
            }
        }

        #endregion

        #region Operations With Strings

        /// <summary>
        /// Hex_To_Int.
        /// Hexadecimalni cislo na desitkovou soustavu.
        /// </summary>
        /// <returns>The string to integer.</returns>
        /// <param name="hex_number">Hexadecimal number as string.</param>
        public static int Hex_To_Int(string hex_number)
        {
            int final_result = 0;
            int bracket_cycle = 0;
            int actual_number = 0;

            // Null, empty or whitespace-only input gives -1, the same value as an invalid
            // character, so callers cannot tell the two failures apart.
            if (!String.IsNullOrWhiteSpace(hex_number))
            {
                int max_counter = hex_number.Length;

                foreach (char hexCharacter in hex_number.ToCharArray())
                {
                    // Only 0-9, A-F and a-f are accepted, so a "0x" prefix, a sign or a space
                    // makes the whole call return -1.
                    if (Char.IsDigit(hexCharacter))
                    {
                        actual_number = Convert.ToInt32(hexCharacter.ToString());
                    }
                    else if ((hexCharacter > 'A'-1) && (hexCharacter < 'G'))
                    {
                        actual_number = hexCharacter - 'A' + 10;
                    }
                    else if ((hexCharacter > 'a' - 1) && (hexCharacter < 'g'))
                    {
                        actual_number = hexCharacter - 'a' + 10;
                    }
                    else
                    {
                        return -1;
                    }

                    // Each digit is weighted by 16 raised to its position counted from the right;
                    // for "1F", 1 × 16 + 15 × 1 = 31.
                    final_result = final_result + (actual_number * (int)(Math.Pow(16, (hex_number.Length - bracket_cycle - 1))));
                    bracket_cycle++;
                }

                return final_result;
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Get_Date_String.
        /// Ziskani retezce data podle predvolby formatu.
        /// </summary>
        /// <returns>The date string.</returns>
        /// <param name="date_format">Date format.</param>
        public static string Get_Date_String(int date_format)
        {
            // Formats 1 and 2 use '/', which .NET replaces with the current culture's date
            // separator, while formats 3 and 4 use a literal underscore; any value other than 2 to
            // 4 falls back to format 1.
            switch (date_format)
            {

                case 1:
                    return DateTime.Now.Date.ToString("d/M/yyyy");

                case 2:
                    return DateTime.Now.Date.ToString("dd/MM/yyyy");

                case 3:
                    return DateTime.Now.Date.ToString("d_M_yyyy");

                case 4:
                    return DateTime.Now.Date.ToString("dd_MM_yyyy");

                default:
                    return DateTime.Now.Date.ToString("d/M/yyyy");

            }
        }

        /// <summary>
        /// Převod minut do roků a dalších dob.
        /// </summary>
        /// <param name="minutes_to_convert">Count of minutes to convert.</param>
        /// <returns>String in following format: Yy. Mm. Tt. Dd. Hh. Minmin.</returns>
        public static string Convert_Minutes_To_Date_String(int minutes_to_convert)
        {
            int year = 0;
            int month = 0;
            int week = 0;
            int day = 0;
            int hour = 0;
            int minutes = 0;
            string convertedString = null;

            try
            {
                // 525600 is 365 × 1440, and each later block divides out its unit and keeps the
                // remainder, so the units are taken largest first.
                if (minutes_to_convert >= 525600)
                {
                    year = minutes_to_convert / 525600;
                    minutes_to_convert = minutes_to_convert - (year * 525600);
                }

                // Worked trace for 100000 minutes: no years, 2 units of 43776 leave 12448, 1 week
                // leaves 2368, 1 day leaves 928 and 15 hours leave 28, giving "2m. 1t. 1d. 15h.
                // 28min.".
                if (minutes_to_convert >= 43776)
                {
                    month = minutes_to_convert / 43776;
                    minutes_to_convert = minutes_to_convert - (month * 43776);
                }

                if (minutes_to_convert >= 10080)
                {
                    week = minutes_to_convert / 10080;
                    minutes_to_convert = minutes_to_convert - (week * 10080);
                }

                if (minutes_to_convert >= 1440)
                {
                    day = minutes_to_convert / 1440;
                    minutes_to_convert = minutes_to_convert - (day * 1440);
                }

                if (minutes_to_convert >= 60)
                {
                    hour = minutes_to_convert / 60;
                    minutes_to_convert = minutes_to_convert - (hour * 60);
                }

                // A negative input passes every check unchanged and ends up here, so the result is
                // just that number followed by "min.".
                minutes = minutes_to_convert;

                // Only the leading units that are zero are left out; once a larger unit is shown,
                // smaller zero units still appear, as in "1d. 0h. 5min.".
                if (year > 0)
                {
                    convertedString = year + "y. " + month + "m. " + week + "t. " + day + "d. " + hour + "h. " + minutes + "min.";
                }
                else
                {
                    if (month > 0)
                        convertedString = month + "m. " + week + "t. " + day + "d. " + hour + "h. " + minutes + "min.";
                    else if (week > 0)
                        convertedString = week + "t. " + day + "d. " + hour + "h. " + minutes + "min.";
                    else if (day > 0)
                        convertedString = day + "d. " + hour + "h. " + minutes + "min.";
                    else if (hour > 0)
                        convertedString = hour + "h. " + minutes + "min.";
                    else
                        convertedString = minutes + "min.";
                }

                return convertedString;

            }
            catch
            {
                convertedString = minutes + "??min.";
                return convertedString;
            }
        }

        #endregion

        #region Start Process

        /// <summary>
        /// Start_Process.
        /// Spousteni jakychkoliv procesu.
        /// </summary>
        /// <returns><c>true</c>, if process was started, <c>false</c> otherwise.</returns>
        /// <param name="process_name">Process name.</param>
        /// <param name="arguments">If set to <c>true</c> arguments.</param>
        /// <param name="process_arguments">Process arguments.</param>
        public static bool Start_Process(string process_name, bool arguments, string process_arguments)
        {
            try
            {
                // When arguments is true, an empty argument string returns false and starts
                // nothing, while a null string is not equal to "" and is passed on to
                // Process.Start.
                if (arguments)
                {
                    if (process_arguments != "")
                        System.Diagnostics.Process.Start(process_name, process_arguments);
                    else
                        return false;
                }
                else
                {
                    // In this branch process_arguments is ignored, even if it is not empty.
                    System.Diagnostics.Process.Start(process_name);
                }

                return true;
            }
            catch
            {
                // Any exception thrown while starting the process, for example when the file
                // cannot be found, is turned into false, so true means only that Process.Start did
                // not throw.
                return false;
            }
        }

        #endregion

    }
}

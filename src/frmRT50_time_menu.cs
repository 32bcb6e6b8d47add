using System;
using System.Linq;
using System.Windows.Forms;

namespace DrasaNex
{
    public partial class frmRT50_time_menu : Form
    {
        /// <summary>
        /// Records whether the parent was polling before this menu opened, so closing the form
        /// resumes polling only in that case.
        /// </summary>
        private frmRT50 parentForm;
        private bool timer_polling_bool = true;       /// Default to true so if the program is halted while in the menu, this setting doesn't destroy the current setting of polling.
        public frmRT50_time_menu(frmRT50 parent, bool polling_was_enabled)
        {
            timer_polling_bool = polling_was_enabled;
                        
            parentForm = parent;
            InitializeComponent();
        }

        /// <summary>
        /// Disables all buttons to prevent overlap of commands at the same time: For example, One could collect the "get time" command before the device has completed processing the "set time" command, causing inaccurate values to be displayed on the form.
        /// </summary>
        private void disable_buttons()
        {
            set_date_btn.Enabled = false;
            set_time_btn.Enabled = false;
            SetToPC_b.Enabled = false;
        }
        /// <summary>
        /// Re-enables all buttons.
        /// </summary>
        private void enable_buttons()
        {
            set_time_btn.Enabled = true;
            set_date_btn.Enabled = true;
            SetToPC_b.Enabled = true;
        }
        /// <summary>
        /// Updates the time entry boxes with the current time. Used when the form is opened, so the user's first time changing isn't accidentally the current time written to the device.
        /// </summary>
        private void update_time_boxes()
        {
            /// Updates the boxes where the user can type in a new time with the current time and date. Run only once, when the form is opened.
            int hour_int;
            bool AM_BOOL = true; // testing for AM or PM. 
            // Hours from 12 are shown as PM, those above 12 minus 12, e.g. a device hour of 15 shows
            // as "03" with PM selected and 12 as "12" with PM selected.
            string strHours = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_TIME_HOUR));
            string strMinutes = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_TIME_MINUTE));
            string strSeconds = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_TIME_SECOND));
            strHours = strHours.Replace("\r", string.Empty);    /// Remove any carriage return characters, if they exists.
            // If the hour text doesn't parse, hour_int stays 0 and the box shows "00".
            int.TryParse(strHours, out hour_int);               /// Parse the hour as an integer because we must do some checking for am/pm
            
            if (hour_int >= 12)
            {
                AM_BOOL = false;
                if (hour_int > 12)
                    hour_int -= 12;
            }
            strHours = hour_int.ToString();
            // Pads a one-character value to two, e.g. "7" becomes "07"; longer values are left as
            // they are.
            if (strHours.Length < 2)
            {
                strHours = "0" + strHours;
            }
            strMinutes = strMinutes.Replace("\r", string.Empty);
            if (strMinutes.Length < 2)
            {
                strMinutes = "0" + strMinutes;
            }
            strSeconds = strSeconds.Replace("\r", string.Empty);
            if (strSeconds.Length < 2)
            {
                strSeconds = "0" + strSeconds;
            }

            hour_b.Text = strHours;                             /// Display the time in text format.
            minute_b.Text = strMinutes;
            second_b.Text = "00";                               /// Seconds were removed from display, get time command actually collects more sections than the clock has. (when updated, it causes mass inaccuracy because of this discrepency.) Leave at 00.


            if (AM_BOOL == true)                                /// Display AM or PM on the combo box.
            {
                // Index 0 is "AM" and index 1 is "PM", following the item order set in the
                // designer.
                AMPM_dropdown.SelectedIndex = 0;
            }
            else
            {
                AMPM_dropdown.SelectedIndex = 1;
            }

            /// Get the current date again, and display it on the text boxes.
            string strMonth = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_DATE_MONTH));
            string strDay = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_DATE_DAY));
            string strYear = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_DATE_YEAR));
            strMonth = strMonth.Replace("\r", string.Empty);
            if (strMonth.Length < 2)
            {
                strMonth = "0" + strMonth;
            }
            strDay = strDay.Replace("\r", string.Empty);
            if (strDay.Length < 2)
            {
                strDay = "0" + strDay;
            }
            strYear = strYear.Replace("\r", string.Empty);
            // The year is padded the same way because the device takes a two-digit year, e.g. "5"
            // becomes "05".
            if (strYear.Length < 2)
            {
                strYear = "0" + strYear;
            }
            Month_b.Text = strMonth;
            Day_b.Text = strDay;
            Year_b.Text = strYear;
        }

        /// <summary>
        /// Sends several commands to the device (several tabbed sections) and displays the current time and date.
        /// </summary>
        private void update_time()
        {
            int hour_int;   /// Temporary int hour value.
            bool AM_BOOL = true;        /// Assume time is AM unless time is greater. 12:00pm, while directly in the middle of a day, is still PM.
            /// Commands sent: To updtae, we must send commands for all sets of information that were collected by the communications routine in the RT50.
            parentForm.sendGetCommand(RT50_parsefield.PF_CURRENT_TIME_SECOND);  /// Second is also an entry on the GET command, but it is never used. Send it anyway to update the settings.
            parentForm.sendGetCommand(RT50_parsefield.PF_CURRENT_TIME_MINUTE);
            parentForm.sendGetCommand(RT50_parsefield.PF_CURRENT_TIME_HOUR);
            parentForm.sendGetCommand(RT50_parsefield.PF_CURRENT_DATE_YEAR);
            parentForm.sendGetCommand(RT50_parsefield.PF_CURRENT_DATE_MONTH);
            parentForm.sendGetCommand(RT50_parsefield.PF_CURRENT_DATE_DAY);


            /// Display the current time variables.
            string strHours = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_TIME_HOUR));
            string strMinutes = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_TIME_MINUTE));
            string strSeconds = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_TIME_SECOND));
            /// Scrub carriage returns.
            strHours = strHours.Replace("\r", string.Empty);
            int.TryParse(strHours, out hour_int);   /// Parse the hour as an integer because we must do some checking for am/pm
            if (hour_int >= 12)
            {
                AM_BOOL = false;
                if (hour_int > 12)
                    hour_int -= 12;
            }
            strHours = hour_int.ToString();
            if (strHours.Length < 2)
            {
                strHours = "0" + strHours;
            }

            strMinutes = strMinutes.Replace("\r", string.Empty);
            if (strMinutes.Length < 2)
            {
                strMinutes = "0" + strMinutes;
            }
            strSeconds = strSeconds.Replace("\r", string.Empty);
            if (strSeconds.Length < 2)
            {
                strSeconds = "0" + strSeconds;
            }
            // For example hour 15, minute 7 and second 3 give "03:07:03 PM".
            string strTime = string.Format("{0}:{1}:{2} {3}", strHours, strMinutes, strSeconds, (AM_BOOL==true) ? "AM" : "PM");
            Current_Time.Text = strTime;
            /// Do the same for the date.
            string strMonth = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_DATE_MONTH));
            string strDay = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_DATE_DAY));
            string strYear = string.Format("{0}", parentForm.getParam(RT50_parsefield.PF_CURRENT_DATE_YEAR));
            strMonth = strMonth.Replace("\r", string.Empty);
            if (strMonth.Length < 2)
            {
                strMonth = "0" + strMonth;
            }

            strDay = strDay.Replace("\r", string.Empty);
            if (strDay.Length < 2)
            {
                strDay = "0" + strDay;
            }
            strYear = strYear.Replace("\r", string.Empty);
            if (strYear.Length < 2)
            {
                strYear = "0" + strYear;
            }
            // The date is shown as MM/DD/YY to match the label above the boxes.
            strTime = string.Format("{0}/{1}/{2}", strMonth, strDay, strYear);
            Current_Date.Text = strTime;
        }

        private void frmRT50_time_menu_Shown(object sender, EventArgs e)
        {
            // update_time runs first so update_time_boxes fills the entry boxes from freshly
            // fetched values.
            update_time();      /// Send a full update.
            update_time_boxes();
            // The designer sets the interval to 500 ms, so the display refreshes twice a second.
            pollingTimer_time.Enabled = true;
            enable_buttons();
        }

        private void pollingTimer_time_Tick(object sender, EventArgs e)
        {
            /// Update the time on a polling cycle.
            update_time();
        }

        private void frmRT50_time_menu_FormClosed(object sender, FormClosedEventArgs e)
        {
            parentForm.unlockButtons();
            if (timer_polling_bool == true)
            {
                /// Because the timer is stopped when viewing the menu, resume it when leaving. (If it was already enabled before the form was entered)
                parentForm.resume_polling();
            }

            // The form is removed only if it is still in the parent's list, so a second close or a
            // missing entry does nothing.
            int i = parentForm.FormList.IndexOf(this);
            if (i >= 0)
            {
                parentForm.FormList.RemoveAt(i);
            }
            parentForm.refreshForm();
        }

        private void setbtn_Click(object sender, EventArgs e)
        {
            disable_buttons();
            pollingTimer_time.Enabled = false;          /// Stops the polling when setting data. First, if polling was disabled, that setting will be destroyed when leaving the menu. Second, it causes the textbox to inaccurately display time while data is being set.

            int hour_int;
            string strHour = hour_b.Text;
            // PM adds 12 to a typed hour below 12, e.g. "03" PM is sent as "15" and "12" PM as "12".
            // AM sends "12" as "0" and any other typed text unchanged. An unparsable hour with PM is
            // sent as "12".
            if (AMPM_dropdown.SelectedIndex == 1)       /// Convert PM to military time 24 hour, needed for the device.
            {
                int.TryParse(strHour, out hour_int);
                if (hour_int < 12)
                    hour_int += 12;
                strHour = hour_int.ToString();
            }
            else if (int.TryParse(strHour, out hour_int) && hour_int == 12)
            {
                strHour = "0";
            }

            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_SECOND, second_b.Text);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_MINUTE, minute_b.Text);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_HOUR, strHour);
            // The RTC update flag is sent after the second, minute and hour fields.
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_RTC_UPDATE, "1");
            // Gives the device 100 ms before update_time reads back. This blocks the UI thread for
            // that time.
            System.Threading.Thread.Sleep(100);
            update_time();                              /// Send a full update to display the new time.
            pollingTimer_time.Enabled = true;
            enable_buttons();
        }

        private void set_date_btn_Click(object sender, EventArgs e)
        {
            disable_buttons();
            pollingTimer_time.Enabled = false;          /// Stops the polling when setting data. First, if polling was disabled, that setting will be destroyed when leaving the menu. Second, it causes the textbox to inaccurately display time while data is being set.

            parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_YEAR, Year_b.Text);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_MONTH, Month_b.Text);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_DAY, Day_b.Text);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_RTC_UPDATE, "1");
            System.Threading.Thread.Sleep(100);
            update_time();                              /// Send a full update to display the new time.
            pollingTimer_time.Enabled = true;
            enable_buttons();
        }

        private void SetToPC_b_Click(object sender, EventArgs e)
        {
            disable_buttons();
            pollingTimer_time.Enabled = false;          /// Stops the polling when setting data. First, if polling was disabled, that setting will be destroyed when leaving the menu. Second, it causes the textbox to inaccurately display time while data is being set.

            /// One could just send the device time to "zero", but our current route is to use the computer Year/Month/Day/Hour/Second.
            int i_temp;
            DateTime dtPCtime = DateTime.Now;           /// Get the current time as a datetime.
            DateTime dtCurTime; 
            do
            {
                dtCurTime = DateTime.Now;
            } while (dtCurTime.Second != dtPCtime.Second);   /// Re-read the current time while its second differs from dtPCtime.
            
            /// Make an int for each cell to set. Send them all.
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_SECOND, dtPCtime.Second);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_MINUTE, dtPCtime.Minute);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_HOUR, dtPCtime.Hour);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_TIME_RTC_UPDATE, "1");
            System.Threading.Thread.Sleep(100);

            // A four-digit year such as 2030 is sent as 30. Before 2000 no year is sent, but month
            // and day still are.
            if (dtPCtime.Year >= 2000)                  /// DateTime stores year as yyyy, meaning 2014. The device only accepts 2 digits. Subtract 2000 to get just the two years.
            {
                i_temp = dtPCtime.Year - 2000;
                parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_YEAR, i_temp);
            }
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_MONTH, dtPCtime.Month);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_DAY, dtPCtime.Day);
            parentForm.sendSetCommand(RT50_parsefield.PF_SET_DATE_RTC_UPDATE, "1");
            System.Threading.Thread.Sleep(100);

            // The display is not refreshed here; it catches up on the next timer tick.
            pollingTimer_time.Enabled = true;
            enable_buttons();
        }
    }
}

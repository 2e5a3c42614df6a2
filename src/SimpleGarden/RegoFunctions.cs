/*
 * A trial and registration check. On first run a 12-digit registration key is made from the
 * current time and stored in the registry. The key is shown to the user in a display form that
 * starts with the product code and has letters mixed in, and the expected access key is derived
 * numerically from that display form. RegistrationRoutines loads or creates the key, then allows a
 * 30-day trial, asks for registration once it has ended, or checks any stored access key again on
 * every start.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Path = System.IO.Path;

namespace SimpleGarden
{
    class RegoFunctions
    {
        public static string Get_Settings_Registration_Key()
        {
            // "N" is the "no key stored" marker that RegistrationRoutines tests for.
            return (GeneralModules.GetSetting(DecodeProductCode(GeneralModules.glbProductCode), "RegoKey", "N"));
        }

        public static string Get_Settings_Access_Key()
        {
            // An empty result means no access key is stored, which Check_Registration_Required
            // treats as trial mode.
            return (GeneralModules.GetSetting(DecodeProductCode(GeneralModules.glbProductCode), "AccessKey", ""));
        }

        /// <summary>
        /// Only "SG" is known; any other code returns an empty string.
        /// </summary>
        public static string DecodeProductCode(string PassProductCode)
        {
            string DecodeProduct = "";
            if (PassProductCode == "SG")
            {
                DecodeProduct = "SimpleGarden";
            }
            
            return DecodeProduct;
        }

        public void Save_Settings_Registration_Key(string PassRegKey)
        {
            GeneralModules.SaveSetting(DecodeProductCode(GeneralModules.glbProductCode), "RegoKey", PassRegKey);
        }

        public static void Save_Settings_Access_Key(string PassAccessKey)
        {
            GeneralModules.SaveSetting(RegoFunctions.DecodeProductCode(GeneralModules.glbProductCode), "AccessKey", PassAccessKey);
        }

        public static void RegistrationRoutines()

        {
            //-- Determines if system has been registered or not.     
           
            string AppName;

            AppName = DecodeProductCode(GeneralModules.glbProductCode);

            GeneralModules.glbRegistrationKey = Get_Settings_Registration_Key();
            if (GeneralModules.glbRegistrationKey == "N")
            {

                // The key is created and saved on first run, so the trial's start is fixed from
                // then on.
                GeneralModules.glbRegistrationKey = Calculate_Registration_Key();
                GeneralModules.SaveSetting(AppName, "RegoKey", GeneralModules.glbRegistrationKey);

            }

            if (GeneralModules.glbRegistrationKey == "N")
            {
                MessageBox.Show("Cannot calculate the Registration key. Something is very wrong on this computer. Contact support");
                Application.Exit();
            }

            GeneralModules.glbRegistrationAccessKey = Get_Settings_Access_Key();

            // The trial period is 30 days.
            Check_Registration_Required(GeneralModules.glbRegistrationKey, GeneralModules.glbRegistrationAccessKey, 30);

        }

        /// <summary>
        /// Custom .NET format in which "mm" is minutes, "MM" is month and "HH" is the 24-hour hour.
        /// The 12 characters are seconds, day, minutes, two-digit year, hour and month, in that
        /// order. Extract_Date_from_Reg_Key depends on these positions.
        /// </summary>
        public static string Calculate_Registration_Key()
        {
            return (DateTime.Now.ToString("ssddmmyyHHMM"));
        }

        /// <summary>
        /// Walks the first 11 characters of the key, copies them and inserts letters taken from
        /// chosen digits, then joins the non-null slots after the product code. It also reads index
        /// 11, so the key needs at least 12 characters, or Substring throws.
        /// </summary>
        public static string Convert_Registration_Key_For_Display(string passRegKey)
        {
            string PassRegKeyDisplayed = "";
            // A digit d from 1 to 9 maps to the d-th letter. A 0 maps instead to a fixed letter
            // for each position: X, P, Z or T.
            string[] passcodeArray = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K" };
            // Slots that are never filled stay null and are skipped when the result is joined.
            string[] sar = new string[18];
            int J;
            int f;
            string Letter = "";
            int SearchArea;
            J = 0;
            f = 0;// Display Registration Number
            for (J = 0; J != 11; J++)
            {
                Letter = passRegKey.Substring(J, 1);

                switch (J)
                {
                    case 2:
                        SearchArea = int.Parse(passRegKey.Substring(1, 1));
                        if (SearchArea == 0)
                        {
                            sar[f] = "X";
                        }
                        else
                        {
                            sar[f] = passcodeArray[SearchArea - 1];
                        }
                        f++;
                        sar[f] = Letter;
                        break;
                    case 3:
                         sar[f] = Letter;
                        f++;
                        SearchArea = int.Parse(passRegKey.Substring(3, 1));
                        if (SearchArea == 0)
                        {
                            sar[f] = "P";
                        }
                        else
                        {
                            sar[f] = passcodeArray[SearchArea - 1];
                        }
                        f++;
                        break;
                    case 6:
                        sar[f] = Letter;
                        f++;
                        SearchArea = int.Parse(passRegKey.Substring(8, 1));
                        if (SearchArea == 0)
                        {
                            sar[f] = "Z";
                        }
                        else
                        {
                            sar[f] = passcodeArray[SearchArea - 1];
                        }
                        f++;
                        break;
                    case 9:
                        SearchArea = int.Parse(passRegKey.Substring(11, 1));
                        if (SearchArea == 0)
                        {
                            sar[f] = "T";
                        }
                        else
                        {
                            sar[f] = passcodeArray[SearchArea - 1];
                        }
                        sar[f] = Letter;
                        f++;
                        break;
                    default:
                        sar[f] = Letter;
                        f++;
                        break;
                }
            }
            PassRegKeyDisplayed = GeneralModules.glbProductCode;
            for (J = 0; J != 18; J++)
            {
                if ((sar[J] != null))
                {
                    PassRegKeyDisplayed = PassRegKeyDisplayed + sar[J];
                }
            }

            return PassRegKeyDisplayed;
        }

        /// <summary>
        /// With no access code it compares the key's date with today minus PassNoOfDays to end the
        /// trial or warn. With an access code it checks that code against the key instead.
        /// </summary>
        static void Check_Registration_Required(string passRegKey, string PassAccessCode,int PassNoOfDays)
        {
            
            string RegoKeyReturn = "";
            string PassRegKeyDisplayed;

            PassRegKeyDisplayed = Convert_Registration_Key_For_Display(passRegKey);
            // Gives the key's date as yyMMdd, so it can be compared as an integer with dates
            // formatted the same way.
            string sDate = Extract_Date_from_Reg_Key(passRegKey);

            if (PassAccessCode == "")
            {

                DateTime dtRegoDateMinus; //'30 DAYS
                dtRegoDateMinus = DateTime.Now;
                dtRegoDateMinus = dtRegoDateMinus.AddDays(PassNoOfDays * -1);


                // The trial is over once the key's date is PassNoOfDays or more days in the past.
                if (int.Parse(dtRegoDateMinus.ToString("yyMMdd")) >= int.Parse(sDate))
                {
                    if (MessageBox.Show("Trial period is over. Registration is required" + System.Environment.NewLine + "Do you want to register now?", "Exit",
                                       MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        Application.Exit();
                    }
                    else
                    {


                        frmRegistration frmReg = new frmRegistration(PassRegKeyDisplayed);
                        frmReg.ShowDialog();

                        // The entered key is read from frmRego.frmRegoReturn after the modal
                        // dialog closes. A match is saved, so later starts take the access-code
                        // branch.
                        RegoKeyReturn = frmRego.frmRegoReturn;

                        if (RegoKeyReturn == Calculate_Registration_Access_Key(PassRegKeyDisplayed))
                        {
                            Save_Settings_Access_Key(RegoKeyReturn);
                        }
                        else
                        {// Need to close down
                            MessageBox.Show("Access key was incorrect. Program is closing");
                            Application.Exit();
                        }
                    }
                }
                else
                { 
                    int i;
                    // Looks for the first day back that reaches the key's date: i is then the
                    // key's age in days. From day 21 on, the message shows the days left, N minus i.
                    for (i = 1; i != PassNoOfDays; i++)
                    {
                        dtRegoDateMinus = DateTime.Now;
                        dtRegoDateMinus = dtRegoDateMinus.AddDays(i * -1);
                        if (int.Parse(dtRegoDateMinus.ToString("yyMMdd")) <= int.Parse(sDate))
                        {
                            if (i > 20)
                            {
                                MessageBox.Show("Registration is required in the next " + (PassNoOfDays - i).ToString() + " days");
                            }
                            break;
                        }
                    }
                }
            }
            else
            {
                // A stored access code is checked again against the registration key on every
                // start.
                if (CheckValidityOfAccessKey(passRegKey, PassAccessCode) == false)
                {
                    MessageBox.Show("System access code is incorrect. Possible hacking. Contact supplier ");
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// True only when the access key recomputed from the key's display form equals the stored
        /// one exactly.
        /// </summary>
        public static bool CheckValidityOfAccessKey(string PassRegKey, string PassAccessKey)
        {
            bool RetAnswer;
            if (Calculate_Registration_Access_Key(Convert_Registration_Key_For_Display(PassRegKey)) == PassAccessKey)
            {
                RetAnswer = true;
            }
            else
            {
                RetAnswer = false;
            }
            return RetAnswer;
        }

        static string Extract_Date_from_Reg_Key(string passRegKey)
        {
            // Joins characters 6-7 (year), 10-11 (month) and 2-3 (day) of the key, giving yyMMdd.
            return passRegKey.Substring(6, 2) + passRegKey.Substring(10, 2) + passRegKey.Substring(2, 2);
        }

        /// <summary>
        /// Keeps only the digits of the display key and takes those at positions 1, 3, 5, 8 and 10.
        /// The resulting number is squared, raised by 10000 if below 10000, reduced by an offset
        /// that depends on the first two letters, and returned as text. Example: chosen digits
        /// "12345" give 152399025, and the "SG" offset gives 152397714; "00012" gives 144, then
        /// 10144, then 8833.
        /// </summary>
        public static string Calculate_Registration_Access_Key(string passRegKeyDisplayed)
        {
            string NewPassRegKeyDisplayed = "";
            string DigitsOnly = "";
            decimal AccessCode;
            string FLetters;
            
            int i;

            for (i = 0; i != passRegKeyDisplayed.Length; i++)
            {
                // Information.IsNumeric on single characters drops the product-code letters and
                // the inserted letters.
                if (Information.IsNumeric(passRegKeyDisplayed.Substring(i, 1)))
                {
                    DigitsOnly = DigitsOnly + passRegKeyDisplayed.Substring(i, 1);
                }
            }
            for (i = 0; i != DigitsOnly.Length; i++)
            {
                switch (i)
                {
                    case 1:
                        NewPassRegKeyDisplayed = NewPassRegKeyDisplayed + DigitsOnly.Substring(i, 1);
                        break;
                    case 3:
                        NewPassRegKeyDisplayed = NewPassRegKeyDisplayed + DigitsOnly.Substring(i, 1);
                        break;
                    case 5:
                        NewPassRegKeyDisplayed = NewPassRegKeyDisplayed + DigitsOnly.Substring(i, 1);
                        break;
                    case 8:
                        NewPassRegKeyDisplayed = NewPassRegKeyDisplayed + DigitsOnly.Substring(i, 1);
                        break;
                    case 10:
                        NewPassRegKeyDisplayed = NewPassRegKeyDisplayed + DigitsOnly.Substring(i, 1);
                        break;
                }
            }

            // If no digits were chosen, the empty string makes Convert.ToDecimal throw
            // FormatException.
            AccessCode = Convert.ToDecimal(NewPassRegKeyDisplayed);
            AccessCode = AccessCode * AccessCode;
            if (AccessCode < 10000)
            {
                AccessCode = AccessCode + 10000;
            }

            // The display key begins with glbProductCode, so "SG" normally selects the 1311
            // offset. Prefixes not listed get no offset.
            FLetters = passRegKeyDisplayed.Substring(0, 2).ToUpper();

            switch (FLetters)
            {
                case "SB":
                    AccessCode = AccessCode - 256;
                    break;
                case "SS":
                    AccessCode = AccessCode - 1024;
                    break;
                case "SU":
                    AccessCode = AccessCode - 1296;
                    break;
                case "ST":
                    AccessCode = AccessCode - 18;
                    break;
                case "SQ":
                    AccessCode = AccessCode - 190;
                    break;
                case "SG":
                    AccessCode = AccessCode - 1311;
                    break;
            }

            NewPassRegKeyDisplayed = AccessCode.ToString();
            // Drops a non-digit last character from the decimal's text form before returning it.
            if (Information.IsNumeric(NewPassRegKeyDisplayed.Substring(NewPassRegKeyDisplayed.Length - 1, 1)) == false)
            {
                NewPassRegKeyDisplayed = NewPassRegKeyDisplayed.Substring(0, NewPassRegKeyDisplayed.Length - 1);

            }
            return NewPassRegKeyDisplayed;
        }
    }
}

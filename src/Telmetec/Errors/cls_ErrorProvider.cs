/*
 * Wraps one WinForms ErrorProvider and flags TextBox, MaskedTextBox, ComboBox and CheckBox
 * controls that fail a simple check: an integer parse, a non-empty value or a ticked box. Each
 * Validate_ method first clears the control's message with an empty string. It then sets a fixed
 * message only when the check fails, so calling it again after the user corrects the value removes
 * the icon. Other control types pass through untouched, and Clear removes every message set
 * through this instance.
 */
using System;

namespace Telmetec.Errors
{
    public class cls_ErrorProvider
    {
        /// <summary>
        /// One provider is shared by every method of this instance, so messages on different
        /// controls build up until each is cleared or Clear is called.
        /// </summary>
        System.Windows.Forms.ErrorProvider errProvider = new System.Windows.Forms.ErrorProvider();

        public cls_ErrorProvider()
        {
        }

        public string Get_Error(System.Windows.Forms.Control control)
        { return errProvider.GetError(control); }
        public void Set_Error(System.Windows.Forms.Control control, string value)
        { errProvider.SetError(control, value); }

        public void Clear()
        { errProvider.Clear(); }

        /// <summary>
        /// Parses the string s with int.TryParse, not the control's own text; the control only
        /// carries the icon. For example "42" passes, while "4.2", "", null and values beyond the
        /// int range such as "3000000000" all fail.
        /// </summary>
        public void Validate_Digit(object o, string s)
        {
            if (o is System.Windows.Forms.TextBox)
            {
                System.Windows.Forms.TextBox this_TextBox = o as System.Windows.Forms.TextBox;
                // Clearing first means a value that now parses leaves no earlier message behind.
                errProvider.SetError(this_TextBox, string.Empty);

                int iDigit;

                bool bRetour = int.TryParse(s, out iDigit);

                if (!bRetour)
                {
                    errProvider.SetError(this_TextBox, " Cette valeur n'est pas correcte ");
                }
            }
            else if (o is System.Windows.Forms.MaskedTextBox)
            {
                System.Windows.Forms.MaskedTextBox this_TextBox = o as System.Windows.Forms.MaskedTextBox;
                errProvider.SetError(this_TextBox, string.Empty);

                int iDigit;

                bool bRetour = int.TryParse(s, out iDigit);

                if (!bRetour)
                {
                    errProvider.SetError(this_TextBox, " Cette valeur n'est pas correcte ");
                }
            }
            else if (o is System.Windows.Forms.ComboBox)
            {
                System.Windows.Forms.ComboBox this_ComboBox = o as System.Windows.Forms.ComboBox;
                errProvider.SetError(this_ComboBox, string.Empty);

                int iDigit;

                bool bRetour = int.TryParse(s, out iDigit);

                if (!bRetour)
                {
                    errProvider.SetError(this_ComboBox, " Cette valeur n'est pas correcte ");
                }
            }          
        }

        /// <summary>
        /// Requires a non-empty value. When this_Select is true, a failing control also takes the
        /// focus, so a caller checking several controls in turn ends with focus on the last failing
        /// one checked.
        /// </summary>
        public void Validate_Text(object o, bool this_Select=true)
        {
            if (o is System.Windows.Forms.TextBox)
            {
                System.Windows.Forms.TextBox this_TextBox = o as System.Windows.Forms.TextBox;
                errProvider.SetError(this_TextBox, string.Empty);

                if (string.IsNullOrEmpty(this_TextBox.Text))
                {
                    errProvider.SetError(this_TextBox, " Cette donnée ne peut pas être vide ");
                    if(this_Select)
                        this_TextBox.Select();
                }
            }
            else if (o is System.Windows.Forms.MaskedTextBox)
            {
                System.Windows.Forms.MaskedTextBox this_TextBox = o as System.Windows.Forms.MaskedTextBox;
                errProvider.SetError(this_TextBox, string.Empty);

                if (string.IsNullOrEmpty(this_TextBox.Text))
                {
                    errProvider.SetError(this_TextBox, " Cette donnée ne peut pas être vide ");
                    if (this_Select)
                        this_TextBox.Select();
                }
            }
            else if (o is System.Windows.Forms.ComboBox)
            {
                System.Windows.Forms.ComboBox this_ComboBox = o as System.Windows.Forms.ComboBox;
                errProvider.SetError(this_ComboBox, string.Empty);
                // SelectedItem is null when nothing is chosen, so ToString throws and the catch
                // treats that as empty; the try also covers an item whose text is empty.
                try
                {
                    if (string.IsNullOrEmpty(this_ComboBox.SelectedItem.ToString()))
                    {
                        errProvider.SetError(this_ComboBox, " Cette donnée ne peut pas être vide ");
                        if (this_Select)
                            this_ComboBox.Select();

                    }
                }
                catch (Exception)
                {
                    errProvider.SetError(this_ComboBox, " Cette donnée ne peut pas être vide ");
                    if (this_Select)
                        this_ComboBox.Select();
                }
            }
            
        }

        /// <summary>
        /// Flags the box while it is unchecked; unlike Validate_Text, it never moves the focus.
        /// </summary>
        public void Validate_CheckBox(object o)
        {
            if (o is System.Windows.Forms.CheckBox)
            {
                System.Windows.Forms.CheckBox this_CheckBox = o as System.Windows.Forms.CheckBox;
                errProvider.SetError(this_CheckBox, string.Empty);
                if (!this_CheckBox.Checked)
                {
                    errProvider.SetError(this_CheckBox, " Cette donnée doit être cochée ");
                }
            }
        }
    }
}

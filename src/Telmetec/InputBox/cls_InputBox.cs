/*
 * Builds and shows a modal one-field input dialog from a single static form and its controls,
 * which are created once and reused by every call, so calls must not overlap. InputBox copies its
 * arguments into static fields, lays out a label, a text box and two buttons from fixed sizes, and
 * shows the form. Whichever button closes the dialog, it copies the text back into the ref
 * argument. The Paint handler shrinks the form to fit on its first paint, and the GotFocus handler
 * hides the caret when asked, using the imported Win32 caret calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telmetec.InputBox
{
        public class cls_InputBox
        {
            // DECLARATIONS
            // Contrôles
            private static Form frm_Input = new Form();
            /// <summary>
            /// These controls live for the whole process, so any property a call does not set again
            /// keeps the value left by the previous call.
            /// </summary>
            private static Label lbl_Input = new Label();
            private static TextBox txt_Input = new TextBox();
            private static Button btn_Ok = new Button();
            private static Button btn_Cancel = new Button();

            // Global
            public const char NullChar = '\0';
            static bool _my_ShowCaret;
            static string _my_Text;
            static string _my_Value;
            static char _my_PasswordChar;
            static bool _my_MultiLine;
            static string _my_Ok;
            static string _my_Cancel;

            // Décalage
            private const int iDecal = 14;

            // Variables
            private static bool bFormPainted = false; // permet de savoir si la fenêtre a déjà été peinte


            #region Import DLL
            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "HideCaret")]
            internal static extern bool HideCaret(IntPtr hWnd);

            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowCaret")]
            internal static extern bool ShowCaret(IntPtr hWnd);
            #endregion

            // INPUTBOX
            public static DialogResult InputBox(System.Drawing.Font this_Font, string this_Title, string this_Text, ref string this_Value, bool this_MultiLine = false, char this_PasswordChar = NullChar, IWin32Window owner = null, string this_Ok = "OK", string this_Cancel = "Cancel", bool this_ShowCaret=true)
            {
                // Configuration de la fenêtre

                _my_ShowCaret = this_ShowCaret;

                _my_Text = this_Text;
                _my_Value = this_Value;
                _my_PasswordChar = this_PasswordChar;
                _my_MultiLine = this_MultiLine;
                _my_Ok = this_Ok;
                _my_Cancel = this_Cancel;


                // Crée le formulaire.
                frm_Input.Width = 500;
                // The caller's font only supplies the family name for the label, text box and
                // buttons, which all use size 10.
                frm_Input.Font = this_Font;
                frm_Input.Text = this_Title;
                frm_Input.Paint += new PaintEventHandler(frm_Input_Paint);
                txt_Input.GotFocus += new EventHandler(txt_Input_GotFocus);

                // Texte demandé
                lbl_Input.Top = iDecal;
                lbl_Input.Left = iDecal;
                lbl_Input.Text = _my_Text;
                lbl_Input.AutoSize = true;
                lbl_Input.Font = new System.Drawing.Font(frm_Input.Font.Name, 10);

                // Texte de saisie
                txt_Input.Top = lbl_Input.Top + lbl_Input.Height + 7;
                txt_Input.Left = lbl_Input.Left;
                // Fills the client width, less a left margin on each side. With the 500-pixel
                // form, a client width of 484 and Left 14, the width is 500 - 16 - 28 = 456.
                txt_Input.Width = frm_Input.Width - ( frm_Input.Width - frm_Input.ClientRectangle.Width) - 2 * txt_Input.Left;

                txt_Input.Text = _my_Value;
                txt_Input.Font = new System.Drawing.Font(frm_Input.Font.Name, frm_Input.Font.Size + 1, System.Drawing.FontStyle.Regular);


                txt_Input.PasswordChar = _my_PasswordChar;
                // This size-10 font replaces the one set just above, so the text box matches the
                // label and buttons.
                txt_Input.Font = new System.Drawing.Font(frm_Input.Font.Name, 10);

                txt_Input.Multiline = _my_MultiLine;
                if (_my_MultiLine)
                    txt_Input.ScrollBars = ScrollBars.Vertical;

                txt_Input.Height = 100;
                // With AcceptsReturn, Enter in a multiline box adds a new line instead of pressing
                // the AcceptButton.
                txt_Input.AcceptsReturn = _my_MultiLine;

                // Bouton "Annuler"
                btn_Cancel.Width = 100;

                btn_Cancel.Height = 35;
                // Cancel's right edge lines up with the text box's right edge, and OK sits 7
                // pixels to its left.
                btn_Cancel.Left = txt_Input.Left + txt_Input.Width - btn_Cancel.Width;

                // Bouton "Ok".
                btn_Ok.Width = 100;

                btn_Ok.Height = 35;
                btn_Ok.Left = btn_Cancel.Left - 7 - btn_Ok.Width;


                // Pour les boutons
                btn_Cancel.Top = txt_Input.Top + txt_Input.Height + iDecal;
                btn_Cancel.Text = _my_Cancel;
                // Setting DialogResult makes a click close the modal form and hand this value back
                // from ShowDialog.
                btn_Cancel.DialogResult = DialogResult.Cancel;
                btn_Cancel.Font = new System.Drawing.Font(frm_Input.Font.Name, 10);

                btn_Ok.Top = btn_Cancel.Top;
                btn_Ok.Text = _my_Ok;
                btn_Ok.DialogResult = DialogResult.OK;
                btn_Ok.Font = new System.Drawing.Font(frm_Input.Font.Name, 10);

                // Ancrage
                lbl_Input.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                txt_Input.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                btn_Cancel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                btn_Ok.Anchor = AnchorStyles.Right | AnchorStyles.Top;

                // Index de tabulation
                lbl_Input.TabIndex = 0;
                txt_Input.TabIndex = 1;
                btn_Ok.TabIndex = 2;
                btn_Cancel.TabIndex = 3;

                // Ajoute les contrôles au formulaire.
                frm_Input.Controls.AddRange(new Control[] {lbl_Input, txt_Input, btn_Ok, btn_Cancel});
                frm_Input.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                frm_Input.StartPosition = FormStartPosition.CenterParent;
                frm_Input.MinimizeBox = false;
                frm_Input.MaximizeBox = false;
                frm_Input.ShowInTaskbar = false;

                // Enter presses OK and Escape presses Cancel, apart from the multiline case noted
                // above.
                frm_Input.AcceptButton = btn_Ok;
                frm_Input.CancelButton = btn_Cancel;

                // For the WM_PAINT message
                bFormPainted = false;

                // Montre la boite de dialogue 
                DialogResult PressedButton = frm_Input.ShowDialog(owner);

                // Après la saisie, retourne la valeur du TextBox
                this_Value = txt_Input.Text;

                // The caret hidden by the GotFocus handler is shown again on the text box once the
                // dialog has closed.
                if(!_my_ShowCaret)
                    ShowCaret(txt_Input.Handle);

                // this_Value already holds the text whichever button was pressed, so callers can
                // tell OK from Cancel only by this result.
                return PressedButton;

            }

            /// <summary>
            /// On the first paint after ShowDialog, fits the form around its controls. The width is
            /// two margins plus the text box width. The height is the Cancel bottom plus the frame
            /// height plus one margin: for example 150 + 35 + 30 + 14 = 229. The flag turns the
            /// repaint requested by Invalidate into a no-op, and selecting the text box sends
            /// typing there straight away.
            /// </summary>
            private static void frm_Input_Paint(object sender, PaintEventArgs e)
            {
                if (!bFormPainted)
                {
                    // Calcul de la nouvelle taille de la form après la première peinture
                    bFormPainted = true;

                    frm_Input.Invalidate();

                    frm_Input.Width = 2 * txt_Input.Left + txt_Input.Width;

                    frm_Input.Height = btn_Cancel.Top + btn_Cancel.Height + (frm_Input.Height - frm_Input.ClientRectangle.Height) + iDecal;

                    txt_Input.Select();
                }

            }

            /// <summary>
            /// Runs each time the text box gains focus, so the caret stays hidden after the user
            /// tabs away and back.
            /// </summary>
            private static void txt_Input_GotFocus(object sender, EventArgs e)
            {
                if (!_my_ShowCaret)
                    HideCaret(txt_Input.Handle);
            }
        }
}

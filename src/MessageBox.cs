/*
 * Shows an exception's message in a modal error box titled "Błąd" with one OK button.
 */
using System;
using System.Windows.Forms;

namespace PDF_Cutter
{
    public static class MessageBox
    {
        public static void ShowError(Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

/*
 * Lets the user edit an AES key as text. On OK, the key is accepted only if the trimmed text is
 * exactly 64 hex digits. Callers read IsAesKeyValid and TxtAesKey after the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GreekEjReadUI
{
    public partial class AesKeyForm : Form
    {
        /// <summary>
        /// 64 hex digits encode 32 bytes, which is the 256-bit key size.
        /// </summary>
        const int AES_KEY_HEX_SIZE = 64;

        public bool IsAesKeyValid { get; private set; }

        public string TxtAesKey { get; private set; }

        public AesKeyForm(string aesKey)
        {
            InitializeComponent();

            txtAesKey.Text = aesKey;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string aesKey = txtAesKey.Text.Trim();

            // Uri.IsHexDigit accepts both cases, and a rejected key leaves the form open for
            // correction.
            if (aesKey.Length != AES_KEY_HEX_SIZE || !aesKey.All(Uri.IsHexDigit))
            {
                MessageBox.Show(string.Format("The AES key must be {0} hex digits (AES-256).", AES_KEY_HEX_SIZE));
                return;
            }

            TxtAesKey = aesKey;
            IsAesKeyValid = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            IsAesKeyValid = false;
            this.Close();
        }
    }
}

using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Factory class for the keycode dialog.
    /// </summary>
    public class NewKeyCode
    {
        /// <summary>
        /// Indicates if the owner should be checked for Keycode permission.
        /// </summary>
        private bool _checkPermission = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NewKeyCode() { }

        /// <summary>
        /// Constructor that allows turning off permission checking.
        /// </summary>
        /// <param name="CheckPermission">Indicates if the caller should be checked for Keycode permission.</param>
        public NewKeyCode(bool CheckPermission)
        {
            // Passing false skips the owner permission check when the dialog is built by
            // GetKeyCode.
            _checkPermission = CheckPermission;
        }

        /// <summary>
        /// Gets a keycode from the user.
        /// </summary>
        /// <param name="owner">The form that owns the dialog.</param>
        public string GetKeyCode(Form owner = null)
        {
            using (frmKeycode f = new frmKeycode(owner, _checkPermission, true))
            {
                // The dialog is shown with no owner argument here, and owner only reaches the
                // dialog's constructor.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    return f.Keycode;
                }
                // Cancel or any other result yields null, so callers must treat null as "no key
                // code entered".
                return null;
            }
        }
    }
}

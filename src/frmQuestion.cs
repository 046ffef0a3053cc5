using System.Windows.Forms;

namespace GardaLia
{
    /// <summary>
    /// Asks the user a question and holds the value entered
    /// </summary>
    public partial class frmQuestion : Form
    {
        /// <summary>
        /// Question Form Constructor
        /// </summary>
        /// <param name="question">Question to show</param>
        /// <param name="value">Value the answer starts with</param>
        public frmQuestion(string question, string value)
        {
            InitializeComponent();
            lblQuestion.Text = question;
            txtValue.Text = value;
        }

        /// <summary>
        /// Value entered by the user
        /// </summary>
        public string Value
        {
            get
            {
                // Returns the raw text whichever button closed the form. Callers check
                // DialogResult and parse the value themselves, and the tests expect "-1" and "two"
                // to be refused.
                return txtValue.Text;
            }
        }
    }
}

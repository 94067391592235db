using System.Windows.Forms;

namespace IntegratedMonitor
{
    /// <summary>
    /// Advanced BMS settings, asked for in debug runs: duration without an end, and the row interval.
    /// </summary>
    public partial class P_BmsAdvance : Form
    {
        public enum DurationMode
        {
            COUNTDOWN,
            INFINITY
        }

        public enum WriteRowMode
        {
            MIN1_5,
            MIN3
        }

        public DurationMode durationMode = DurationMode.COUNTDOWN;

        public WriteRowMode wirteRowMode = WriteRowMode.MIN3;

        public P_BmsAdvance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Modal. The values change only on OK. A closed modal form is hidden, not disposed, so it
        /// can be shown again.
        /// </summary>
        public DialogResult ShowDialog2()
        {
            radioButton_countdown.Checked = durationMode == DurationMode.COUNTDOWN;
            radioButton_infinity.Checked = durationMode == DurationMode.INFINITY;
            radioButton_min1_5.Checked = wirteRowMode == WriteRowMode.MIN1_5;
            radioButton_min3.Checked = wirteRowMode == WriteRowMode.MIN3;
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                durationMode = radioButton_infinity.Checked ? DurationMode.INFINITY : DurationMode.COUNTDOWN;
                wirteRowMode = radioButton_min1_5.Checked ? WriteRowMode.MIN1_5 : WriteRowMode.MIN3;
            }
            return result;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace WinOpta.GUI.Base
{
    /// <summary>
    /// A bar showing the users' rating of an item: the share of good ratings, 0 (bad) to 100 (good), see
    /// WinOptaUserRatingValue. A negative value (not loaded, not available) shows an empty frame.
    /// </summary>
    public class WinOptaUserRating : UserControl
    {
        private int m_Rating = -1;

        public WinOptaUserRating()
        {
            DoubleBuffered = true;
        }

        public int Rating
        {
            get { return m_Rating; }
            set
            {
                m_Rating = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle frame = new Rectangle(0, 0, Width - 1, Height - 1);
            if (m_Rating >= 0)
            {
                e.Graphics.FillRectangle(Brushes.IndianRed, frame);
                e.Graphics.FillRectangle(Brushes.YellowGreen, 0, 0, frame.Width * System.Math.Min(m_Rating, 100) / 100, frame.Height);
            }
            e.Graphics.DrawRectangle(Pens.Gray, frame);
        }
    }
}

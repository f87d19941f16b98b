using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZalsaRix.Controls
{
    /// <summary>
    /// Provides a borderline control.
    /// </summary>
    /// <remarks>
    /// Use this to separate controls. (keep the control size as you like).
    /// </remarks>
    public partial class BorderLine : System.Windows.Forms.Control
    {
        #region " Properties "

        /// <summary>
        /// Gets or sets the border line type.
        /// </summary>
        public BorderLine.LineType BorderLineType
        {
            get { return this.lineType; }
            // Each case disposes the current pen before it makes a new one in that style's colour.
            // A value outside the three members keeps the existing pen and does not dispose it.
            set
            {
                this.lineType = value;
                switch (lineType)
                {
                    case LineType.Classic:
                        this.DestroyGraphicObjects();
                        this.linePen = new Pen(Color.FromArgb(160, 160, 160));
                        break;
                    case LineType.Modern:
                        this.DestroyGraphicObjects();
                        this.linePen = new Pen(Color.FromArgb(213, 223, 229));
                        break;
                    case LineType.Pop:
                        this.DestroyGraphicObjects();
                        this.linePen = new Pen(Color.FromArgb(224, 224, 224));
                        break;
                }
                // Repaints so the new colour shows at once.
                this.Invalidate();
            }
        }
        private BorderLine.LineType lineType;

        /// <summary>
        /// Gets or sets the border line polarity.
        /// </summary>
        public BorderLine.LinePolarity BorderLinePolarity
        {
            get { return this.linePolarity; }
            set
            {
                // The same polarity again leaves the line as it is; only a change turns it.
                if (this.linePolarity == value) { return; }
                // The field is set before Size so that OnSizeChanged clamps the thin side for the
                // new polarity.
                this.linePolarity = value;
                // Swapping width and height turns the line. For example, a 374x2 horizontal line
                // becomes 2x374, and OnSizeChanged then holds the width at 2.
                this.Size = new Size(this.Height, this.Width);
                this.Invalidate();
            }
        }
        private BorderLine.LinePolarity linePolarity;

        /// <summary>
        /// Gets the Text (here always empty). 
        /// </summary>        
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public override string Text { get { return ""; } }

        /// <summary>
        /// Gets or sets whether the user can give the focus to this control using the 
        /// TAB key. (here alwase false)
        /// </summary>        
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool TabStop { get { return base.TabStop; } set { base.TabStop = false; } }

        #endregion
        #region " Hide Properties,Events "

        /// <summary>
        /// Occurs when the TabIndex property value changes. 
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler TabIndexChanged { add { base.TabIndexChanged += value; } remove { base.TabIndexChanged -= value; } }

        /// <summary>
        /// Occurs when the TabStop property value changes. 
        /// </summary>                
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler TabStopChanged { add { base.TabStopChanged += value; } remove { base.TabStopChanged -= value; } }

        /// <summary>
        /// Occurs when the Text property value changes.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler TextChanged { add { base.TextChanged += value; } remove { base.TextChanged -= value; } }

        /// <summary>
        /// Gets or sets the tab order of the control within its container.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new int TabIndex { get { return base.TabIndex; } set { base.TabIndex = value; } }

        #endregion
        #region " Painting "

        /// <summary>
        /// Represents the border Polarity in the <see cref="ZalsaRix.Controls.BorderLine"/> control.
        /// </summary> 
        public enum LinePolarity
        {
            /// <summary>
            /// Makes border line horizontal.
            /// </summary>
            Horizontal,

            /// <summary>
            /// Makes border line vertical.
            /// </summary>
            Vertical
        }

        /// <summary>
        /// Represents the border lines type of a <see cref="ZalsaRix.Controls.BorderLine"/> control.
        /// </summary>        
        public enum LineType
        {
            /// <summary>
            /// Makes border line appear like a classic 3D line.
            /// </summary>        
            Classic,
            /// <summary>
            /// Makes border line appear like a modern 3D line.
            /// </summary>        
            Modern,
            /// <summary>
            /// Makes border line appear like a pop 3D line.
            /// </summary>        
            Pop
        }

        /// <summary>
        /// Raises the <see cref="System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="System.Windows.Forms.PaintEventArgs" /> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Two one-pixel rows give the 3D edge. The style pen draws row or column 0 and white
            // draws row or column 1, which is why OnSizeChanged keeps the thin side at 2.
            base.OnPaint(e);
            switch (this.BorderLinePolarity)
            {
                case LinePolarity.Horizontal:
                    e.Graphics.DrawLine(System.Drawing.Pens.White, 0, 1, this.ClientSize.Width, 1);
                    e.Graphics.DrawLine(this.linePen, 0, 0, this.ClientSize.Width, 0);
                    break;
                case LinePolarity.Vertical:
                    e.Graphics.DrawLine(System.Drawing.Pens.White, 1, 0, 1, this.ClientSize.Height);
                    e.Graphics.DrawLine(this.linePen, 0, 0, 0, this.ClientSize.Height);
                    break;
            }

        }

        #endregion
        #region " Create,Destroy "

        /// <summary>
        /// Initializes a new instance of the <see cref="ZalsaRix.Controls.BorderLine"/> class.
        /// </summary>
        public BorderLine()
        {
            this.InitializeComponent();
            // This starting pen means linePen is never null. The BorderLineType assignment below
            // disposes it and puts in the Classic pen.
            this.linePen = new Pen(Color.White);
            this.lineType = LineType.Classic;
            this.linePolarity = LinePolarity.Horizontal;
            // This goes through the property, not the field, so that the Classic pen is created.
            this.BorderLineType = LineType.Classic;
            // The TabStop setter stores false whatever value it is given.
            this.TabStop = false;
            // The Text override has no setter and always returns an empty string, so the stored
            // value is cleared through base.
            base.Text = "";
        }
        /// <summary>
        /// Disposes the pen but keeps the reference. Callers either assign a new pen right after or
        /// are disposing the control.
        /// </summary>
        private void DestroyGraphicObjects()
        {
            if (this.linePen != null)
                this.linePen.Dispose();
        }
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="ZalsaRix.Controls.BorderLine"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs on both the Dispose and finalizer paths, so the pen is released either way.
            this.DestroyGraphicObjects();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Pen linePen;

        #endregion
        #region " Changed "

        /// <summary>
        /// Raises the <see cref="Control.SizeChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The thin side is forced to exactly 2 pixels, the two rows OnPaint draws. For
            // example, a horizontal line resized to 10 high goes back to 2. Setting the size here
            // raises SizeChanged once more, and that pass finds 2 and stops.
            switch (this.linePolarity)
            {
                case LinePolarity.Horizontal:
                    if (this.Height > 2 || this.Height < 2) { this.Height = 2; }
                    break;
                case LinePolarity.Vertical:
                    if (this.Width > 2 || this.Width < 2) { this.Width = 2; }
                    break;
            }
        }

        #endregion
    }
}
